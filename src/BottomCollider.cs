using UnityEngine;

/// <summary>
/// Marks the bottom lane as blocked while anything stays inside; the object that entered last frees
/// it on exit, and any other still inside blocks it again.
/// </summary>
public class BottomCollider : MonoBehaviour {
	private GameObject collider1;
	private void Start() {
		renderer.material.color = Color.red;
	}
	
	private void Update() {
		
	}
	
	private void OnTriggerEnter	(Collider other) {
		if (collider1 != other.gameObject) {
			collider1 = other.gameObject;
		}
		LevelManager.BottomFree = false;
	}
	
	private void OnTriggerStay (Collider other) {
		LevelManager.BottomFree = false;
	}
	
	private void OnTriggerExit (Collider other) {
		if (collider1 == other.gameObject) {
			LevelManager.BottomFree = true;
		}
	}
}
