/*
 * Paints this object blue once at start; Update does nothing.
 */
using UnityEngine;

public class ScoreTrigger : MonoBehaviour
{
	void Start ()
    {
        renderer.material.color = Color.blue;
	}
	
	void Update ()
    {
	
	}
}
