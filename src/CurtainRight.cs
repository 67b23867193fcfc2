/*
 * Mirrors the left curtain: follows the display screen's z until the game is lost, then moves 10
 * units toward negative z during lose counts 121 to 179 and returns to its recorded origin after
 * 240.
 */
using UnityEngine;

public class CurtainRight : MonoBehaviour {
	private Vector3 origin;
	private Vector3 target;
	private bool posSet;
	
	private void Start() {
		posSet = false;
		gameObject.AddComponent("AudioSource");
	}
	
	private void Update() {
		if (!LevelManager.hasLost) {
			transform.position = new Vector3(transform.position.x, transform.position.y, GameObject.Find("Disp Screen").transform.position.z);
		} else {
			if (!posSet) {
				origin = transform.position;
				target = new Vector3(transform.position.x, transform.position.y, transform.position.z - 10);
				posSet = true;
			}
		
		
			// Counts from 180 to 240 leave it where it is.
			if (LevelManager.loseCounter < 180 && LevelManager.loseCounter > 120) {
				transform.position = Vector3.Lerp(transform.position, target, Time.deltaTime * 5);
			} else if (LevelManager.loseCounter > 240) {
				transform.position = Vector3.Lerp(transform.position, origin, Time.deltaTime * 5);
			}
		}
	}
}
