/*
 * Draws two buttons at three quarters of the screen width: Start Game loads the "Test Scene"
 * scene, and Quit calls Application.Quit.
 */
using UnityEngine;

public class StartScreen : MonoBehaviour
{
	void Start ()
    {
	
	}
	
	void Update ()
    {
	
	}

    void OnGUI()
    {
        if (GUI.Button(
            new Rect(Screen.width * 3 / 4, Screen.height / 4, 100, 30),
            "Start Game"))
        {
            Application.LoadLevel("Test Scene");
        }

        if (GUI.Button(
             new Rect(Screen.width * 3 / 4, Screen.height * 3 / 4, 100, 30),
             "Quit"))
        {
            Application.Quit();
        }
    }
}
