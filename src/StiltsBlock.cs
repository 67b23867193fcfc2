/*
 * Draws a player-coloured animated sprite on a generated plane and places two invisible kinematic
 * cubes, carrying LeftCollider and RightCollider components, one BLOCK_SPACE to either side. Each
 * frame it picks the sprite cell from Player's frame counters and keeps the side cubes beside it.
 * A qualifying trigger hit plays the collide sound, destroys both side cubes, moves LevelManager's
 * bottom collider here and removes this object from the power-cube list. Cleanup then finishes on
 * the next Update, which frees both sides and removes this component.
 */
using UnityEngine;

public class StiltsBlock : MonoBehaviour {
	
	private GameObject LeftCollider,RightCollider;
	public GameObject drawPlane;
	/// <summary>
	/// Set by OnTriggerEnter so that freeing the sides and removing the component happen in the
	/// next Update.
	/// </summary>
	private bool wasHit = false;

	// Use this for initialization
	void Start () {
		drawPlane = GameObject.CreatePrimitive (PrimitiveType.Plane);
		drawPlane.transform.localScale = new Vector3(.1f,.1f,.1f);
		drawPlane.transform.localRotation = new Quaternion (.5f,.5f,-.5f,.5f);
		// The first of the power cubes is the bottom piece, so it gets the bottom sprite sheet;
		// otherwise the middle sheet.
		if (LevelManager.myPowerCubes.IndexOf(gameObject) == 0) {
			drawPlane.renderer.material.mainTexture = GlobalVars.stiltsBottomSheet;
		} else {
			drawPlane.renderer.material.mainTexture = GlobalVars.stiltsMiddleSheet;
		}
		drawPlane.renderer.material.color = GlobalVars.col_player;
		
		LeftCollider = GameObject.CreatePrimitive(PrimitiveType.Cube);
		// The y given here lasts only until the first Update, which uses this block's own y
		// instead.
		LeftCollider.transform.position = new Vector3(transform.position.x - GlobalVars.BLOCK_SPACE, GlobalVars.BLOCK_SPACE, transform.position.z);
		LeftCollider.AddComponent("LeftCollider");
		LeftCollider.AddComponent("Rigidbody");
		LeftCollider.GetComponent<BoxCollider>().size = new Vector3(1,1,.5f);
		LeftCollider.rigidbody.useGravity = false;
		LeftCollider.rigidbody.isKinematic = true;
		LeftCollider.renderer.enabled = false;
		
		RightCollider = GameObject.CreatePrimitive(PrimitiveType.Cube);
		RightCollider.transform.position = new Vector3(transform.position.x + GlobalVars.BLOCK_SPACE, GlobalVars.BLOCK_SPACE, transform.position.z);
		RightCollider.AddComponent("RightCollider");
		RightCollider.AddComponent("Rigidbody");
		RightCollider.GetComponent<BoxCollider>().size = new Vector3(1,1,.5f);
		RightCollider.rigidbody.useGravity = false;
		RightCollider.rigidbody.isKinematic = true;
		RightCollider.renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		updateSprite();
		// Both cubes are destroyed on a hit, so these checks skip them afterwards.
		if(LeftCollider != null)
			LeftCollider.transform.position = new Vector3(transform.position.x - GlobalVars.BLOCK_SPACE, transform.position.y, transform.position.z);
		if(RightCollider != null)
			RightCollider.transform.position = new Vector3(transform.position.x + GlobalVars.BLOCK_SPACE, transform.position.y, transform.position.z);
		if (wasHit)
		{
			LevelManager.LeftFree = true;
			LevelManager.RightFree = true;
			// Only this component is removed; the game object and drawPlane stay.
			Destroy(this);
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		//Destroy cube only if the player is colliding with the top or between
		if(other.transform.position.z > transform.position.z) 
		{
			audio.clip = GlobalVars.Collide;
			audio.Play();
			wasHit = true;
			GlobalVars.StiltsHit = true;
			Destroy (LeftCollider);
			Destroy (RightCollider);
			LevelManager.BottomCollider.transform.position = transform.position;
			LevelManager.myPowerCubes.Remove(gameObject);
		}
	}
	
	void updateSprite() {
		drawPlane.renderer.material.SetTextureScale("_MainTex", new Vector2(.1f, 1));		
		
		// Reduces to frameTracker / frames[3] when frames[1] is nonzero, so frameTracker 3 with
		// frames[3] 10 gives 0.3; yOffset likewise becomes frames[0] / 5.
		float xOffset = (float)Player.frameTracker * Player.frames[1] / (Player.frames[1] * Player.frames[3]);
		float yOffset = (float)Player.frames[0] * Player.frames[2] / (Player.frames[2] * 5);

		drawPlane.renderer.material.SetTextureOffset("_MainTex",new Vector2(xOffset,yOffset));
	}
}
