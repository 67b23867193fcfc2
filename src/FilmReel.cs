using UnityEngine;

public class FilmReel : MonoBehaviour {
	private void Start() {}
	
	private void Update() {
		// Follows eight lines behind the current line, signed so a currentLine below 8 gives a row
		// behind the stage.
		transform.position = new Vector3(GlobalVars.BLOCK_SPACE * 2, GlobalVars.BLOCK_SPACE * -3.5f, ((int)LevelManager.currentLine - 8) * GlobalVars.BLOCK_SPACE);
		// Spins 40 degrees each frame, so the rate depends on frame rate.
		transform.localEulerAngles += new Vector3(40, 0, 0);
	}
}
