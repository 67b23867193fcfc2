/*
 * Eases up to five units above where it started, closing 12 × frame time of the remaining gap each
 * frame.
 */
using UnityEngine;

public class FunCubeGround : MonoBehaviour {
	public Vector3 startPos;
	public Vector3 target;
	
	private void Start() {
		startPos = transform.position;
		target = new Vector3(startPos.x, startPos.y + 5, startPos.z);
	}
	
	private void Update() {
		transform.position = Vector3.Lerp(transform.position, target, Time.deltaTime * 12);
	}

}
