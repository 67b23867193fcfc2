/*
 * Tracks whether the left lane is clear: entering objects block it, and the last one to enter
 * frees it on exit or once it trails the collider by more than a third of a block.
 */
using UnityEngine;

public class LeftCollider : MonoBehaviour {
	private GameObject lastEntered;
	private void Start() {
		renderer.material.color = Color.red;
	}
	
	private void Update() {
		
	}
	
	private void OnTriggerEnter	(Collider other) {
		if (lastEntered != other.gameObject) {
			lastEntered = other.gameObject;
		}
		LevelManager.LeftFree = false;
	}
	
	private void OnTriggerStay (Collider other) {
		if (lastEntered == other.gameObject) {
			// With BLOCK_SPACE at 1.1 the margin is about 0.37 units.
			if (transform.position.z > other.transform.position.z + GlobalVars.BLOCK_SPACE/3)
				LevelManager.LeftFree = true;
		}
	}
	
	private void OnTriggerExit (Collider other) {
		if (lastEntered == other.gameObject) {
			LevelManager.LeftFree = true;
		}
	}
}
