/*
 * Keeps LevelManager.RightFree for this red sensor beside the player: entering any trigger marks
 * the right lane blocked, and it is freed when the last entered object leaves or falls a third of
 * a block behind in z.
 */
using UnityEngine;

public class RightCollider : MonoBehaviour
{
    //VARIABLES

    private GameObject lastEntered;

    //METHODS

	void Start ()
    {
        renderer.material.color = Color.red;
	}
	
	void Update ()
    {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (lastEntered != other.gameObject)
        {
            lastEntered = other.gameObject;
        }

        LevelManager.RightFree = false;
    }

    void OnTriggerStay(Collider other)
    {
        if (lastEntered == other.gameObject)
        {
            if (transform.position.z > other.transform.position.z + (GlobalVars.BLOCK_SPACE / 3))
            {
                LevelManager.RightFree = true;
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (lastEntered == other.gameObject)
        {
            LevelManager.RightFree = true;
        }
    }
}
