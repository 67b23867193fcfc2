/*
 * Keeps five units beyond the display screen's z until the game is lost, and restarts its audio
 * whenever it stops after the level finishes.
 */
using UnityEngine;

public class CurtainTop : MonoBehaviour {
	private void Start() {}
	
	private void Update() {
		if (!LevelManager.hasLost) {
			transform.position = new Vector3(transform.position.x, transform.position.y, GameObject.Find("Disp Screen").transform.position.z + 5);
		}
		
		if (LevelManager.hasFinished && !audio.isPlaying) {
			audio.Play();
		}
	}
}
