/*
 * Plays a looping movie texture on this object as a level preview; clicking it sets level 2 and
 * loads the "Level" scene. The level-two score is drawn only while the main camera sits where it
 * was at Start.
 */
using UnityEngine;

public class LevelTwoPreview : MonoBehaviour
{
    //VARIABLES

    private MovieTexture mov;
    private GUIStyle myStyle;
    private Vector3 testPos;

    //METHODS

	void Start ()
    {
        testPos = Camera.mainCamera.transform.position;
        myStyle = new GUIStyle();
        myStyle.fontSize = 24;
        myStyle.normal.textColor = Color.white;
        mov = Resources.Load("Level2") as MovieTexture;
        renderer.material.mainTexture = mov;
        mov.Play();
        mov.loop = true;
	}
	
	void Update ()
    {
	
	}

    void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {
            GlobalVars.Current_Level = 2;
            Application.LoadLevel("Level");
        }
    }

    void OnGUI()
    {
        // testPos is captured once in Start, so any camera movement hides the score.
        if (Camera.mainCamera.transform.position == testPos)
        {
            GUI.TextArea(new Rect(Screen.width * 0.5f, Screen.height * 0.55f, 75, 75), GlobalVars.Level_Two_Score.ToString(), myStyle);
        }
    }
}
