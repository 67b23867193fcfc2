using UnityEngine;

public class TunnelBlock : MonoBehaviour {

	// Use this for initialization
	void Start () {
	renderer.material.color = GlobalVars.col_tunnel;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
