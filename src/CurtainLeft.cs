/*
 * Keeps the curtain level with the display screen until the game is lost. It then blackens the
 * screen and slides the curtain 10 units along z while the lose counter is between 121 and 179.
 * After 240 it slides back and from then on shows the Retry and Main Menu buttons.
 */
using UnityEngine;

public class CurtainLeft : MonoBehaviour {
	private Vector3 origin;
	private Vector3 target;
	private bool posSet;
	private bool displayRetry;
	
	private void Start() {
		displayRetry = false;
		posSet = false;
		gameObject.AddComponent("AudioSource");
	}
	
	private void Update() {
		
		if (!LevelManager.hasLost) {
			transform.position = new Vector3(transform.position.x, transform.position.y, GameObject.Find("Disp Screen").transform.position.z);
		} else {
			// posSet makes origin and target be recorded once, from where the curtain stands at
			// the moment of losing.
			if (!posSet) {
				GameObject.Find("Disp Screen").renderer.material.color = Color.black;
				origin = transform.position;
				target = new Vector3(transform.position.x, transform.position.y, transform.position.z + 10);
				posSet = true;
			}
		
		
			if (LevelManager.loseCounter < 180 && LevelManager.loseCounter > 120) {
				transform.position = Vector3.Lerp(transform.position, target, Time.deltaTime * 5);
			} else if (LevelManager.loseCounter > 240) {
				transform.position = Vector3.Lerp(transform.position, origin, Time.deltaTime * 5);
				displayRetry = true;
			}
		}
	}
	
	private void OnGUI() {
		if (displayRetry) {
			if (GUI.Button (new Rect(Screen.width/2 - 105, Screen.height/2, 100, 50), "Retry")) {
				Application.LoadLevel("Level");
			}
			
			if (GUI.Button (new Rect(Screen.width/2 + 20, Screen.height/2, 100, 50), "Main Menu")) {
				Application.LoadLevel("Level Select");
			}
		}
	}
}
