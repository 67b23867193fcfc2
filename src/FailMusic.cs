/*
 * Plays the fail clip once at start, at volume 0.3.
 */
using UnityEngine;

public class FailMusic : MonoBehaviour {
	
	private void Start() {
		gameObject.AddComponent("AudioSource");
		audio.clip = GlobalVars.Fail;
		audio.volume = 0.3f;
		audio.Play();
	}
	
	void Update () {
	
	}
}
