using UnityEngine;

/// <summary>
/// Marks the bottom lane as blocked while anything stays inside; the object that entered last frees
/// it on exit, and any other still inside blocks it again.
/// </summary>
public class BottomCollider : MonoBehaviour {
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
		LevelManager.BottomFree = false;
	}
	
	private void OnTriggerStay (Collider other) {
		LevelManager.BottomFree = false;
	}
	
	private void OnTriggerExit (Collider other) {
		if (lastEntered == other.gameObject) {
			LevelManager.BottomFree = true;
		}
	}
}
