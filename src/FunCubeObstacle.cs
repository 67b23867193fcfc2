/*
 * Eases the block up five units and gives it a small plane, offset half a block in x, that rides
 * at the block's height. The plane shows an arrow for tunnels and a star for power blocks. It is
 * hidden for obstacles and for the ScoreTrigger and ScoreBlock tags.
 */
using UnityEngine;

public class FunCubeObstacle : MonoBehaviour {
	private Vector3 startPos;
	private Vector3 target;
	private GameObject imgPlane;
	
	private void Start() {
		startPos = transform.position;
		target = new Vector3(startPos.x, startPos.y + 5, startPos.z);
		imgPlane = GameObject.CreatePrimitive(PrimitiveType.Plane);
		imgPlane.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
		imgPlane.transform.localRotation = new Quaternion(0.5f, 0.5f, -0.5f, 0.5f);
		imgPlane.transform.position = new Vector3(transform.position.x + GlobalVars.BLOCK_SPACE/2, transform.position.y, transform.position.z);
		imgPlane.renderer.material.color = GlobalVars.col_obstacle;
		
		// Any other tag keeps the plain plane in the obstacle color.
		if (tag == "Obstacle" || tag == "ScoreTrigger") {
			imgPlane.renderer.enabled = false;
		} else if (tag == "Tunnel") {
			imgPlane.renderer.material.mainTexture = Resources.Load("Arrow") as Texture2D;
			imgPlane.renderer.material.color = GlobalVars.col_tunnel;
		} else if (tag == "Power") {
			imgPlane.renderer.material.mainTexture = Resources.Load("Star") as Texture2D;
			imgPlane.renderer.material.color = Color.white;
		}
	}
	
	private void Update() {
		transform.position = Vector3.Lerp(transform.position, target, Time.deltaTime * 12);
		// Checked every frame, so a tag changed after Start still hides the plane.
		if (tag == "Obstacle" || tag == "ScoreBlock") {
			imgPlane.renderer.enabled = false;
		}
		imgPlane.transform.position = new Vector3(imgPlane.transform.position.x, transform.position.y, imgPlane.transform.position.z);
	}
}
