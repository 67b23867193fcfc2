/*
 * Holds a sandbag a hundred blocks ahead of the camera in z and spins it once per collision
 * through the static triggerSwing flag. After a loss it falls under gravity until loseCounter
 * reaches 80, then drops its rigidbody and plays its sound once.
 */
using UnityEngine;

public class Sandbag : MonoBehaviour
{
    //VARIABLES

    public static bool triggerSwing;
    private bool hasFallen;

    //METHODS

	void Start ()
    {
        this.gameObject.AddComponent<Rigidbody>();
        rigidbody.useGravity = false;
        // Clears the static flag at start so a value left from an earlier scene does not cause an
        // immediate swing.
        triggerSwing = false;
        hasFallen = false;
	}
	
	void Update ()
    {
        if (!LevelManager.hasLost)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y,
                Camera.mainCamera.transform.position.z + GlobalVars.BLOCK_SPACE * 100);
            if (triggerSwing)
            {
                rigidbody.AddRelativeTorque(Vector3.up * 100);
                triggerSwing = false;
            }
        }
        else
        {
            if (!hasFallen)
            {
                if (LevelManager.loseCounter < 80)
                {
                    rigidbody.useGravity = true;
                }
                else
                {
                    Destroy(this.gameObject.rigidbody);
                    this.audio.volume = 0.5f;
                    this.audio.Play();
                    hasFallen = true;
                }
            }
        }
	}
}
