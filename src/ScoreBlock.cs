/*
 * Paints the block yellow; from three seconds into score mode it flashes, showing the obstacle
 * colour while colorUpdate is 0 to 8 and yellow while it is 9 to 15, out of every 16 frames.
 */
using UnityEngine;

public class ScoreBlock : MonoBehaviour
{
    //VARIABLES

    private int colorUpdate;


    //METHODS

	void Start ()
    {
        colorUpdate = 0;

        renderer.material.color = Color.yellow;
	}
	
	void Update ()
    {
        if (LevelManager.scoreMode && ((Time.time - LevelManager.scoreTimer) > 3f)) 
        {
            if (colorUpdate > 8)
            {
                renderer.material.color = Color.yellow;
            }
            else
            {
                renderer.material.color = GlobalVars.col_obstacle;
            }
            colorUpdate++;
            colorUpdate %= 16;
        }
	}
}
