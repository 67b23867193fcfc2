/*
 * Plays the looping Level3 movie on this object's material and starts level 3 when the object is
 * clicked. The level three score is shown only while the main camera stays where it was at start.
 */
using UnityEngine;

public class LevelThreePreview : MonoBehaviour {

    MovieTexture mov;
    GUIStyle myStyle;
    Vector3 testPos;
	// Use this for initialization
	void Start () {

        testPos = Camera.mainCamera.transform.position;
        myStyle = new GUIStyle();
        myStyle.fontSize = 24;
        myStyle.normal.textColor = Color.white;

        mov = Resources.Load("Level3") as MovieTexture;
        renderer.material.mainTexture = mov;
        mov.Play();
        mov.loop = true;
	}//end start 
	
	// Update is called once per frame
	void Update () {
	
	}//end update

    void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {
            GlobalVars.Current_Level = 3;
            Application.LoadLevel("Level");
        }//end if
    }

    void OnGUI()
    {
        // The vectors must be exactly equal, so the score hides as soon as the camera moves.
        if (Camera.mainCamera.transform.position == testPos)
        {
            GUI.TextArea(new Rect(Screen.width * .79f, Screen.height * .55f, 75, 75), GlobalVars.Level_Three_Score.ToString(), myStyle);
        }
    }
}//end class
