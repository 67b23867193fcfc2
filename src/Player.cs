/*
 * Drives the block that currently carries the player. Each frame it reads lane-change keys, moves
 * the player and its stilt cubes forward, keeps the left, right and bottom sensor colliders
 * aligned, and steps a sprite-sheet animation on a shared plane. When it hits a trigger from
 * behind, the Player component, the tag and LevelManager.player move onto the struck cube, so
 * control jumps from block to block. Obstacles slow or end the run, while power blocks hit in
 * order build a three-block stilt stack. State is shared through static fields here and on
 * GlobalVars and LevelManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class Player : MonoBehaviour
{
    //VARIABLES

    public static GameObject drawPlane;
    private string lastHit;
    /// <summary>
    /// Animation descriptor from LevelManager.animations; animateSprite uses index 0 as the sheet
    /// row out of five and index 3 as the frame count, while indices 1 and 2 cancel out of its
    /// formulas when nonzero.
    /// </summary>
    public static int[] frames;
    /// <summary>
    /// Static, so it is shared across instances; updateSprite resets it to 0 whenever an animation
    /// is chosen.
    /// </summary>
    public static int frameTracker;
    /// <summary>
    /// Counts calls to animateSprite modulo aniBuff; the sprite only advances when this is 0, which
    /// includes the very first call.
    /// </summary>
    public int aniCount;

    //Move Vectors.
    private Vector3 moveLeft = new Vector3(-GlobalVars.BLOCK_SPACE, 0, 0);
    /// <summary>
    /// Steps of one lane width; the lanes lie at x = 0, BLOCK_SPACE and 2 * BLOCK_SPACE, which the
    /// edge checks in Update compare against.
    /// </summary>
    private Vector3 moveRight = new Vector3(GlobalVars.BLOCK_SPACE, 0, 0);

    //List of keys pressed in previous frame.
    private List<KeyCode> previousKeys = new List<KeyCode>();
    //List of keys pressed in current frame.
    private List<KeyCode> currentKeys = new List<KeyCode>();

    /// <summary>
    /// Calls between sprite advances; with 5 and frames[3] = 10, one loop of the animation takes 50
    /// calls.
    /// </summary>
    public int aniBuff = 5;

    //METHODS

	void Start ()
    {
        //Creates the 3D representation of the sprite sheet images, in place of the last player's.
        if (drawPlane != null)
        {
            // The plane is static, so the previous Player's plane is removed before a fresh one is
            // made for this block.
            Destroy(drawPlane);
        }
        drawPlane = GameObject.CreatePrimitive(PrimitiveType.Plane);
        //Edits the scale, rotation, and position of the plane.
        drawPlane.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        drawPlane.transform.localRotation = new Quaternion(0.5f, 0.5f, -0.5f, 0.5f);
        // The same half-block x offset is reapplied in Update and for the stilt-cube planes, so
        // all draw planes line up with their cubes.
        drawPlane.transform.position = new Vector3(transform.position.x + GlobalVars.BLOCK_SPACE / 2, transform.position.y, transform.position.z);
        
        // A pending stilt trigger shows the stilts sheet on both this plane and the "Disp Screen"
        // object; otherwise the run sheet is used, and the screen only switches when hasSwitched
        // is set.
        if (GlobalVars.TriggerStilts)
        {
            drawPlane.renderer.material.mainTexture = GlobalVars.stiltsSheet;
            GameObject.Find("Disp Screen").renderer.material.mainTexture = GlobalVars.stiltsSheet;
        }
        else
        { 
            drawPlane.renderer.material.mainTexture = GlobalVars.runSheet;

            if (GlobalVars.hasSwitched)
            {
                GameObject.Find("Disp Screen").renderer.material.mainTexture = GlobalVars.runSheet;
            }
        }

        // Clearing TriggerStilts when not on stilts stops the next Player's Start from picking the
        // stilts sheet again.
        if (!GlobalVars.onStilts)
        {
            GlobalVars.TriggerStilts = false;
        }


        drawPlane.renderer.material.color = GlobalVars.col_player;
        renderer.material.color = GlobalVars.col_player;

        // updateSprite must run first, because it fills frames, which animateSprite reads.
        updateSprite();
        animateSprite();
	}
	
	void Update ()
    {
        //Store all hit keys.
        currentKeys = getInput();

        // Speed can only rise while the level is unfinished; after finishing, playerSpeed is
        // pinned to 10.
        if (!LevelManager.hasFinished)
        {
            //Speed transitions.
            if (LevelManager.distanceCounter >= GlobalVars.Change_Time[GlobalVars.speedTracker] 
                && GlobalVars.speedTracker < 4)
            {
                // Example: with speedTracker 1 and Change_Time[1] = 300, once distanceCounter
                // reaches 300 the speed becomes Speed_Levels[2] and the count restarts at 0, so
                // each level is timed from its own start; the tracker stops rising at 4.
                GlobalVars.speedTracker++;
                GlobalVars.playerSpeed = GlobalVars.Speed_Levels[GlobalVars.speedTracker];
                updateSprite();
                LevelManager.distanceCounter = 0;
            }
        }
        else
        {
            GlobalVars.playerSpeed = 10;
        }

        // While StiltsHit stays true, CheckFall runs every frame and lowers the stack until it
        // clears the flag.
        if (GlobalVars.StiltsHit)
        {
            CheckFall();
        }

        // Nothing moves and distanceCounter does not count until LevelManager.movieIsOver is set.
        if (LevelManager.movieIsOver)
        {
            //Causes the level to scroll left/stop all movement on loss.
            if (!LevelManager.hasLost)
            {
                // Forward step along z of BLOCK_SPACE / playerSpeed, so a larger playerSpeed gives
                // a smaller step per frame.
                transform.Translate(0, 0, GlobalVars.BLOCK_SPACE / GlobalVars.playerSpeed);
                // The side sensors follow the player's y and z but keep their own x, which changes
                // only through the lateral Translate calls below; the bottom sensor follows x and
                // z instead.
                LevelManager.LeftCollider.transform.position = new Vector3(LevelManager.LeftCollider.transform.position.x, LevelManager.player.transform.position.y, LevelManager.player.transform.position.z);
                LevelManager.RightCollider.transform.position = new Vector3(LevelManager.RightCollider.transform.position.x, LevelManager.player.transform.position.y, LevelManager.player.transform.position.z);
                LevelManager.BottomCollider.transform.position = new Vector3(LevelManager.player.transform.position.x, LevelManager.BottomCollider.transform.position.y, LevelManager.player.transform.position.z);
                drawPlane.transform.position = new Vector3(transform.position.x + GlobalVars.BLOCK_SPACE / 2, transform.position.y, transform.position.z);

                // Stilt cubes ride forward with the player, and their draw planes get the same
                // half-block offset as this plane.
                foreach (GameObject go in LevelManager.myPowerCubes)
                {
                    go.transform.Translate(0, 0, GlobalVars.BLOCK_SPACE / GlobalVars.playerSpeed);
                    go.GetComponent<StiltsBlock>().drawPlane.transform.position = new Vector3(go.transform.position.x + GlobalVars.BLOCK_SPACE / 2, go.transform.position.y, go.transform.position.z);
                }
                LevelManager.spotlight.transform.LookAt(drawPlane.transform.position);

                animateSprite();

                // Lane changes accept only fresh key presses through KeyHit, so holding a key
                // moves just one lane.
                if (!LevelManager.hasFinished)
                {
                    //Lateral movement.
                    if (!LevelManager.scoreMode)
                    {
                        //Left.
                        if (KeyHit(KeyCode.A) || KeyHit(KeyCode.LeftArrow))
                        {
                            // Moves left only from the middle or right lane, when the left sensor
                            // reports the lane free and the player is not in a tunnel; the sensors
                            // and stilt cubes shift with it to stay beside the player.
                            if (transform.position.x != 0 && LevelManager.LeftFree && !LevelManager.inTunnel)
                            {
                                transform.Translate(moveLeft);
                                LevelManager.LeftCollider.transform.Translate(moveLeft);
                                LevelManager.RightCollider.transform.Translate(moveLeft);
                                foreach (GameObject go in LevelManager.myPowerCubes)
                                {
                                    go.transform.Translate(moveLeft);
                                }
                                audio.clip = GlobalVars.LaneShift;
                                audio.volume = 0.2f;
                                audio.Play();
                            }
                        }
                        //Right.
                        if (KeyHit(KeyCode.D) || KeyHit(KeyCode.RightArrow))
                        {
                            // x = 2 * BLOCK_SPACE is the rightmost lane; for example, with
                            // BLOCK_SPACE 1 a player at x = 2 cannot move right.
                            if (transform.position.x != 2 * GlobalVars.BLOCK_SPACE && LevelManager.RightFree && !LevelManager.inTunnel)
                            {
                                transform.Translate(moveRight);
                                LevelManager.LeftCollider.transform.Translate(moveRight);
                                LevelManager.RightCollider.transform.Translate(moveRight);
                                foreach (GameObject go in LevelManager.myPowerCubes)
                                {
                                    go.transform.Translate(moveRight);
                                }
                                audio.clip = GlobalVars.LaneShift;
                                audio.volume = 0.2f;
                                audio.Play();
                            }
                        }
                    }
                    else
                    {
                        //Left.
                        if (KeyHit(KeyCode.A) || KeyHit(KeyCode.LeftArrow))
                        {
                            // In score mode the lane edges are the only limit; the sensors and the
                            // tunnel flag are not checked.
                            if (transform.position.x != 0)
                            {
                                transform.Translate(moveLeft);
                                LevelManager.LeftCollider.transform.Translate(moveLeft);
                                LevelManager.RightCollider.transform.Translate(moveLeft);
                                foreach (GameObject go in LevelManager.myPowerCubes)
                                {
                                    go.transform.Translate(moveLeft);
                                }
                                audio.clip = GlobalVars.LaneShift;
                                audio.volume = 0.2f;
                                audio.Play();
                            }
                        }
                        //Right.
                        if (KeyHit(KeyCode.D) || KeyHit(KeyCode.RightArrow))
                        {
                            if (transform.position.x != 2 * GlobalVars.BLOCK_SPACE)
                            {
                                transform.Translate(moveRight);
                                LevelManager.LeftCollider.transform.Translate(moveRight);
                                LevelManager.RightCollider.transform.Translate(moveRight);
                                foreach (GameObject go in LevelManager.myPowerCubes)
                                {
                                    go.transform.Translate(moveRight);
                                }
                                audio.clip = GlobalVars.LaneShift;
                                audio.volume = 0.2f;
                                audio.Play();
                            }
                        }
                    }
                }
                else
                {
                    // After finishing, the player and stilt cubes are held in the middle lane at x
                    // = BLOCK_SPACE, and the stilt cubes also take the player's z.
                    transform.position = new Vector3(GlobalVars.BLOCK_SPACE, transform.position.y, transform.position.z);
                    foreach (GameObject go in LevelManager.myPowerCubes)
                    {
                        go.transform.position = new Vector3(GlobalVars.BLOCK_SPACE, go.transform.position.y, transform.position.z);
                        go.GetComponent<StiltsBlock>().drawPlane.transform.position = new Vector3(go.transform.position.x + GlobalVars.BLOCK_SPACE / 2, go.transform.position.y, go.transform.position.z);
                    }
                }
            }

            // Counts frames since the last speed change; it advances whenever the movie is over,
            // including after a loss.
            LevelManager.distanceCounter++;
        }

        //Refresh to next frame.
        previousKeys = currentKeys;
	}

    void OnTriggerEnter(Collider other)
    {
        // Score blocks are collected without a body swap: a sound source is added for the pickup
        // sound, then the block is counted, dropped from AllCubes and hidden.
        if (other.tag == "ScoreBlock")
        {
            other.gameObject.AddComponent("AudioSource");
            other.audio.clip = GlobalVars.GoldBlock;
            other.audio.volume = 0.5f;
            other.audio.Play();
            LevelManager.scoreBlocksHit++;
            LevelManager.AllCubes.Remove(other.gameObject);
            other.renderer.enabled = false;
        }
        else
        {
            // Every other trigger plays the collide sound, but only a cube ahead of the player in
            // z takes over as the player.
            audio.clip = GlobalVars.Collide;
            audio.volume = 1;
            audio.Play();

            // Example: a player at z = 4 touching a cube at z = 5 swaps onto it, while a cube at z
            // = 3 only makes the sound.
            if (transform.position.z < other.transform.position.z)
            {
                // Static flag read by Sandbag, which applies one torque impulse and then clears
                // it.
                Sandbag.triggerSwing = true;

                // The old player block rejoins AllCubes and the struck cube leaves it, because the
                // struck cube becomes the player.
                LevelManager.AllCubes.Add(this.gameObject);
                LevelManager.AllCubes.Remove(other.gameObject);

                Destroy(other.gameObject.GetComponent("FunCubeObstacle"));

                other.gameObject.AddComponent("AudioSource");

                other.rigidbody.collider.isTrigger = false;

                if (other.tag == "Obstacle")
                {   
                    // Destroy is deferred to the end of the frame, so the rest of this method
                    // still runs on this instance after the Player component is handed to the
                    // struck cube.
                    Destroy(this.gameObject.GetComponent("Player"));
                    other.gameObject.AddComponent("Player");
                    // Halves the depth in z of the new player cube's box collider.
                    other.GetComponent<BoxCollider>().size = new Vector3(1, 1, 0.5f);


                    //Slow the player down if they hit an obstacle.
                    if (GlobalVars.speedTracker > 0)
                    {
                        // Hitting an obstacle drops one speed level and restarts the distance
                        // count; at the lowest level the run is lost instead.
                        GlobalVars.speedTracker--;
                        GlobalVars.playerSpeed = GlobalVars.Speed_Levels[GlobalVars.speedTracker];
                        updateSprite();
                        LevelManager.distanceCounter = 0;
                    }
                    else
                    {
                        LevelManager.hasLost = true;
                        this.audio.clip = GlobalVars.Curtains;
                        this.audio.volume = 1;
                        // The delay is given in samples: 44100 * 2 is two seconds at 44.1 kHz.
                        this.audio.Play(44100 * 2);
                    }
                }
                else if (other.tag == "ScoreTrigger")
                {
                    Destroy(this.gameObject.GetComponent("Player"));
                    other.gameObject.AddComponent("Player");
                    other.GetComponent<BoxCollider>().size = new Vector3(1, 1, 0.5f);
                    // Score mode starts now; ScoreBlock reads scoreTimer and begins flashing three
                    // seconds later, and lane moves stop checking the sensors.
                    LevelManager.scoreTimer = Time.time;
                    LevelManager.scoreMode = true;
                }
                else if (other.tag == "Tunnel")
                {
                    Destroy(this.gameObject.GetComponent("Player"));
                    other.gameObject.AddComponent("Player");
                    // Entering a tunnel blocks normal lane changes; the TunnelBlock component
                    // moves from the struck cube to the old player block, and the stilt cubes jump
                    // to the tunnel cube's z.
                    LevelManager.inTunnel = true;
                    LevelManager.sinceTunnel = Time.time;
                    Destroy(other.GetComponent("TunnelBlock"));
                    this.gameObject.AddComponent("TunnelBlock");
                    other.audio.clip = GlobalVars.TunnelHit;
                    other.audio.Play();
                    foreach (GameObject go in LevelManager.myPowerCubes)
                    {
                        go.transform.position = new Vector3(go.transform.position.x, go.transform.position.y, other.transform.position.z);
                    }
                }
                else if (other.tag == "Power")
                {
                    other.GetComponent<BoxCollider>().size = new Vector3(1, 1, 0.5f);
                    // Power blocks must be hit in order: index 0 sets PBlock1Hit, index 1 needs it
                    // and sets PBlock2Hit, and index 2 needs both and raises stilts; any
                    // out-of-order hit falls through and clears both flags.
                    if (other.collider.gameObject == LevelManager.PowerBlocks[GlobalVars.currentPowerSeq][2] 
                        && GlobalVars.PBlock1Hit && GlobalVars.PBlock2Hit)
                    {
                        GlobalVars.TriggerStilts = true;
                        GlobalVars.PBlock1Hit = false;
                        GlobalVars.PBlock2Hit = false;
                        // Builds the stack: two new cubes fill the struck cube's spot and the spot
                        // above, and the struck cube, the new player, is lifted two blocks onto
                        // the top. Example: struck at y = 1 with BLOCK_SPACE 1 gives cubes at y =
                        // 1 and 2 and the player at y = 3.
                        GameObject newCube = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        newCube.transform.position = new Vector3(other.transform.position.x, other.transform.position.y, other.transform.position.z);

                        GameObject newCube2 = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        newCube2.transform.position = new Vector3(other.transform.position.x, other.transform.position.y + GlobalVars.BLOCK_SPACE, other.transform.position.z);

                        other.transform.position = new Vector3(other.transform.position.x, other.transform.position.y + 2 * GlobalVars.BLOCK_SPACE, other.transform.position.z);

                        // Stilt cubes are kinematic, gravity-free triggers in the player colour;
                        // they are moved by position writes and Translate calls in Update and
                        // CheckFall.
                        newCube.tag = "Stilts";
                        newCube.AddComponent("Rigidbody");
                        newCube.AddComponent("StiltsBlock");
                        newCube.AddComponent("AudioSource");
                        newCube.GetComponent<BoxCollider>().size = new Vector3(1, 1, 0.5f);
                        newCube.rigidbody.useGravity = false;
                        newCube.rigidbody.isKinematic = true;
                        newCube.collider.isTrigger = true;
                        newCube.renderer.material.color = GlobalVars.col_player;


                        newCube2.tag = "Stilts";
                        newCube2.AddComponent("Rigidbody");
                        newCube2.AddComponent("StiltsBlock");
                        newCube2.AddComponent("AudioSource");
                        newCube2.GetComponent<BoxCollider>().size = new Vector3(1, 1, 0.5f);
                        newCube2.rigidbody.useGravity = false;
                        newCube2.rigidbody.isKinematic = true;
                        newCube2.collider.isTrigger = true;
                        newCube2.renderer.material.color = GlobalVars.col_player;

                        // One block under the upper stilt cube puts the bottom sensor level with
                        // the lower stilt cube.
                        LevelManager.BottomCollider.transform.position = new Vector3(LevelManager.player.transform.position.x, newCube2.transform.position.y - GlobalVars.BLOCK_SPACE, LevelManager.player.transform.position.z);

                        // Both cubes join myPowerCubes, which Update moves with the player and
                        // CheckFall counts.
                        LevelManager.myPowerCubes.Add(newCube);
                        LevelManager.myPowerCubes.Add(newCube2);

                        GlobalVars.onStilts = true;

                        other.audio.clip = GlobalVars.PowerHit;
                        other.audio.Play();

                        updateSprite();
                    }
                    else if (other.collider.gameObject == LevelManager.PowerBlocks[GlobalVars.currentPowerSeq][1] 
                        && GlobalVars.PBlock1Hit)
                    {
                        GlobalVars.PBlock2Hit = true;
                        other.audio.clip = GlobalVars.PowerHit;
                        other.audio.Play();
                    }
                    else if (other.collider.gameObject == LevelManager.PowerBlocks[GlobalVars.currentPowerSeq][0])
                    {
                        GlobalVars.PBlock1Hit = true;
                        other.audio.clip = GlobalVars.PowerHit;
                        other.audio.Play();
                    }
                    else
                    {
                        GlobalVars.PBlock1Hit = false;
                        GlobalVars.PBlock2Hit = false;
                    }

                    // Every power hit, in order or not, still hands over the Player component and
                    // moves the PowerBlock colour pulse onto the old block.
                    Destroy(this.gameObject.GetComponent("Player"));
                    other.gameObject.AddComponent("Player");
                    Destroy(other.GetComponent("PowerBlock"));
                    this.gameObject.AddComponent("PowerBlock");
                }

                // Tags swap, so the new player cube carries the old player's tag and the old block
                // takes the struck cube's tag.
                string temp = this.tag;
                this.tag = other.tag;
                other.tag = temp;

                // Code such as the sensor updates in Update reads LevelManager.player as the
                // player, so it must now point at the struck cube.
                LevelManager.player = other.gameObject;
                LevelManager.AllCubes.Remove(other.gameObject);
            }
        }
    }

    /// <summary>
    /// Chooses the "Stilts" or "Walk" animation from onStilts and restarts at frame 0; Start, speed
    /// changes and stilt raising all call it.
    /// </summary>
    void updateSprite()
    {
        if (!GlobalVars.onStilts)
        {
            frames = LevelManager.animations["Walk"];
        }
        else
        {
            frames = LevelManager.animations["Stilts"];
        }

        frameTracker = 0;
    }

    /// <summary>
    /// Shows one frame by scaling the texture to a tenth of its width and offsetting it; the
    /// formulas reduce to x = frameTracker / frames[3] and y = frames[0] / 5. Example: frames[0] =
    /// 2, frames[3] = 10 and frameTracker = 3 give offset (0.3, 0.4), then frameTracker becomes 4
    /// and wraps to 0 after 9.
    /// </summary>
    void animateSprite()
    {
        if (aniCount == 0)
        {
            drawPlane.renderer.material.SetTextureScale("_MainTex", new Vector2(0.1f, 1));
            float tileX = (float)frameTracker * frames[1] / (frames[1] * frames[3]);
            float tileY = (float)frames[0] * frames[2] / (frames[2] * 5);
            drawPlane.renderer.material.SetTextureOffset("_MainTex", new Vector2(tileX, tileY));
            frameTracker++;
            frameTracker %= frames[3];
        }

        // aniCount cycles from 0 to aniBuff - 1, so only one call in every aniBuff changes the
        // frame.
        aniCount++;
        aniCount %= aniBuff;
    }

    /// <summary>
    /// Lowers the stilt stack after a stilts hit; Update calls it every frame while StiltsHit is
    /// true.
    /// </summary>
    void CheckFall()
    {
        // With one stilt cube left, that cube, the player and the bottom sensor drop one block
        // together if the space below is free, and the hit is finished.
        if (LevelManager.myPowerCubes.Count == 1)
        {
            if (LevelManager.BottomFree)
            {
                LevelManager.myPowerCubes[0].transform.position = new Vector3(LevelManager.myPowerCubes[0].transform.position.x, LevelManager.myPowerCubes[0].transform.position.y - GlobalVars.BLOCK_SPACE, LevelManager.myPowerCubes[0].transform.position.z);
                LevelManager.player.transform.position = new Vector3(LevelManager.player.transform.position.x, LevelManager.player.transform.position.y - GlobalVars.BLOCK_SPACE, LevelManager.player.transform.position.z);
                LevelManager.BottomCollider.transform.position = new Vector3(LevelManager.player.transform.position.x, LevelManager.player.transform.position.y - GlobalVars.BLOCK_SPACE, LevelManager.player.transform.position.z);
                GlobalVars.StiltsHit = false;
            }
        }
        else
        {
            // With any other count the stilts are gone: the sprite sheets go back to running, and
            // the player falls one block per frame while BottomFree, finishing once y < 1.5 *
            // BLOCK_SPACE. Example: BLOCK_SPACE 1 and y = 3 falls to 2, then to 1, and stops
            // there.
            GlobalVars.onStilts = false;
            GlobalVars.TriggerStilts = false;
            drawPlane.renderer.material.mainTexture = GlobalVars.runSheet;
            GameObject.Find("Disp Screen").renderer.material.mainTexture = GlobalVars.runSheet;
            if (LevelManager.BottomFree)
            {
                LevelManager.player.transform.position = new Vector3(LevelManager.player.transform.position.x, LevelManager.player.transform.position.y - GlobalVars.BLOCK_SPACE, LevelManager.player.transform.position.z);
                LevelManager.BottomCollider.transform.position = new Vector3(LevelManager.player.transform.position.x, LevelManager.player.transform.position.y - GlobalVars.BLOCK_SPACE, LevelManager.player.transform.position.z);
                if (LevelManager.player.transform.position.y < GlobalVars.BLOCK_SPACE * 1.5f)
                { 
                    GlobalVars.StiltsHit = false;
                }
            }
        }
    }

    /// <summary>
    /// True only on the frame a key goes down: it must be held now and absent from previousKeys,
    /// which Update replaces at its end after all KeyHit calls. Keys that getInput does not gather
    /// never count.
    /// </summary>
    bool KeyHit(KeyCode key)
    {
        if (!(previousKeys.Contains(key)) && (currentKeys.Contains(key)))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Collects only the four lane keys that are held this frame; each key is checked once, so the
    /// list has no duplicates.
    /// </summary>
    List<KeyCode> getInput()
    {
        List<KeyCode> currKeys = new List<KeyCode>();

        if (Input.GetKey(KeyCode.A))
        {
            currKeys.Add(KeyCode.A);
        }

        if (Input.GetKey(KeyCode.LeftArrow))
        {
            currKeys.Add(KeyCode.LeftArrow);
        }

        if (Input.GetKey(KeyCode.D))
        {
            currKeys.Add(KeyCode.D);
        }

        if (Input.GetKey(KeyCode.RightArrow))
        {
            currKeys.Add(KeyCode.RightArrow);
        }

        return currKeys;
    }
}
