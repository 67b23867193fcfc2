using UnityEngine;

public class WinMusic : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The audio source is added first so the audio property has something to play through.
		gameObject.AddComponent("AudioSource");
		audio.clip = GlobalVars.Finish;
		audio.volume = .3f;
		audio.Play ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
