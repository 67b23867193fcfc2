using UnityEngine;

/// <summary>
/// Level-select tile for the mod level (level 4).
/// </summary>
public class LevelModPreview : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    //CLICK THAT SHIT 
    void OnMouseOver(){
        // Sets the level before loading so LevelManager picks the mod file.
        if(Input.GetMouseButtonDown(0)){
            GlobalVars.Current_Level = 4;

            Application.LoadLevel("Level");

        }
    }
}
