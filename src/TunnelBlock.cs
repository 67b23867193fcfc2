using UnityEngine;

public class TunnelBlock : MonoBehaviour {

	// Use this for initialization
	void Start () {
	// Stone brown given as 0-255 channel values scaled to Unity's 0-1 range.
	renderer.material.color = new Color (165.0f / 255.0f, 152.0f / 255.0f, 142.0f / 255.0f, 1f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
