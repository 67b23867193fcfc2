/*
 * Makes a block pulse in brightness: each frame it shows one of six colours from grey to white and
 * moves the index up, then back down, bouncing at both ends.
 */
using UnityEngine;

public class PowerBlock : MonoBehaviour
{
    //VARIABLES

    private Color[] cycleList;
    private bool cycleUp;
    private int iterator;

    //METHODS

	void Start ()
    {
        Color grey1 = new Color(0.6f, 0.6f, 0.6f, 1.0f);
        Color grey2 = new Color(0.7f, 0.7f, 0.7f, 1.0f);
        Color grey3 = new Color(0.8f, 0.8f, 0.8f, 1.0f);
        Color grey4 = new Color(0.9f, 0.9f, 0.9f, 1.0f);
        cycleList = new Color[] { Color.grey, grey1, grey2, grey3, grey4, Color.white };
        cycleUp = true;
        renderer.material.color = cycleList[iterator];
	}
	
	void Update ()
    {
        renderer.material.color = cycleList[iterator];
        // The bounce is decided on the index just shown, giving 0, 1, ..., 5, 4, ..., 0, 1, so the
        // index stays inside the six-entry array.
        switch(iterator)
        {
            case 5:
                cycleUp = false;
                break;
            case 0:
                cycleUp = true;
                break;
        }
        if (cycleUp)
        {
            iterator++;
        }
        else
        {
            iterator--;
        }
	}
}
