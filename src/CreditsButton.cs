/*
 * Clicking this object loads a splash texture onto the object named Credits and sets a flag; each
 * frame the camera then eases toward a fixed credits view, and eases back to its starting position
 * once Escape clears the flag.
 */
using UnityEngine;

public class CreditsButton : MonoBehaviour {
	/// <summary>
	/// Static, so all instances share the flag and both positions, and every instance's Update
	/// moves the camera.
	/// </summary>
	private static bool isClicked;
	private static Vector3 startPos;
	private static Vector3 creditsPos;
	private void Start() {
		isClicked = false;
		startPos = Camera.mainCamera.transform.position;
		creditsPos = new Vector3(36f, -7f, -26f);
	}
	
	private void Update() {
		if (isClicked) {
			Camera.mainCamera.transform.position = Vector3.Lerp(Camera.mainCamera.transform.position, creditsPos, 0.1f);
			Camera.mainCamera.transform.eulerAngles = new Vector3(330f, 25f, 0f);
			Camera.mainCamera.fieldOfView = 45f;
		} else {
			Camera.mainCamera.transform.position = Vector3.Lerp(Camera.mainCamera.transform.position, startPos, 0.1f);
			Camera.mainCamera.transform.eulerAngles = new Vector3(0f, 0f, 0f);
			Camera.mainCamera.fieldOfView = 60f;
		}
		
		if (Input.GetKey(KeyCode.Escape) && isClicked) {
			isClicked = false;
		}
	}
	
	private void OnMouseOver() {
		if (Input.GetMouseButtonDown(0)) {
			if (this.gameObject == GameObject.Find("HTP Button").gameObject) {
				GameObject.Find("Credits").renderer.material.mainTexture = Resources.Load("HTPSplash") as Texture2D;
			} else {
				GameObject.Find("Credits").renderer.material.mainTexture = Resources.Load("Credit Splash") as Texture2D;
			}
			isClicked = true;
		}
	}
}
