using UnityEngine;

/// <summary>
/// Level-select tile for level one: loops a preview movie and shows the best score.
/// </summary>
public class LevelOnePreview : MonoBehaviour {

    MovieTexture mov;
    GUIStyle myStyle;
    Vector3 testPos;

	// Use this for initialization
	void Start () {
        // Remembers the starting camera position so the score shows only while the camera has not
        // moved.
        testPos = Camera.mainCamera.transform.position;
        myStyle = new GUIStyle();
        myStyle.fontSize = 24;
        myStyle.normal.textColor = Color.white;

        mov = Resources.Load("Level1") as MovieTexture;
        renderer.material.mainTexture = mov;
        mov.Play();
        // Looping is set after Play; the clip keeps playing either way.
        mov.loop = true;
    }//end start

	// Update is called once per frame
	void Update () {
	
	}//end update

    void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {
            GlobalVars.Current_Level = 1;
            Application.LoadLevel("Level");
        }//end if
    }//end mouse over

    void OnGUI()
    {
        if (Camera.mainCamera.transform.position == testPos)
        {
            GUI.TextArea(new Rect(Screen.width * .65f, Screen.height * .2f, 75, 75), GlobalVars.Level_One_Score.ToString(), myStyle); 
        }
       
    }
}
