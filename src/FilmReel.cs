using UnityEngine;

public class FilmReel : MonoBehaviour {
	private void Start() {}
	
	private void Update() {
		// Follows eight lines behind the current line; 8u is unsigned, so a currentLine below 8
		// wraps to a huge z.
		transform.position = new Vector3(GlobalVars.BLOCK_SPACE * 2, GlobalVars.BLOCK_SPACE * -3.5f, (LevelManager.currentLine - 8u) * GlobalVars.BLOCK_SPACE);
		// Spins 40 degrees each frame, so the rate depends on frame rate.
		transform.localEulerAngles += new Vector3(40, 0, 0);
	}
}
