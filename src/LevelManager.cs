/*
 * Builds and runs one level of a lane-based runner. Start reads the chosen level script and a
 * closing "End" script into one table of rows, lays the first rows of ground and obstacles, loads
 * animation frame data, and creates the player with three hidden probe cubes beside and below it.
 * Each frame, Update hands cubes that fall behind the player to per-tag pools and adds new rows
 * from the table at a rate tied to player speed. It also steers the camera and switches between
 * play, win and lose presentation. Much of the state is public static so other classes can reach
 * it, and the row table must be filled before any cube is built.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System;

public class LevelManager : MonoBehaviour {
    /// <summary>
    /// Shared by both parsers; each one opens a new file into it and closes it before returning.
    /// </summary>
    StreamReader reader;

    /// <summary>
    /// Frames since the last row was added; Update scales it by trackGenSpeed and compares it with
    /// playerSpeed to pace row generation.
    /// </summary>
    uint updateCounter;
    /// <summary>
    /// Frames since the spotlight last toggled; it is reset to 0 on each toggle.
    /// </summary>
    uint flicker;
    public static List<GameObject> myPowerCubes;
    /// <summary>
    /// Groups of three power cubes, keyed by the order in which each group was completed (0, 1, 2
    /// and so on).
    /// </summary>
    public static Dictionary<uint, GameObject[]> PowerBlocks;
    /// <summary>
    /// Z position of the third cube in each power group, oldest first; Update removes the head once
    /// the player passes it.
    /// </summary>
    List<float> zvals = new List<float>();
    /// <summary>
    /// Next key for PowerBlocks, shared by InitializeObstacles and AddCubeLayer so numbering runs
    /// on across both.
    /// </summary>
    uint powerSequence = 0;

    /// <summary>
    /// Power cubes of the group still being collected; it carries over between calls, so a group
    /// split between the initial rows and later generated rows still completes.
    /// </summary>
    List<GameObject> powercubes = new List<GameObject>();
    /// <summary>
    /// Level rows keyed by row number from 0; each entry holds one single-character code per lane.
    /// </summary>
    Dictionary<uint, string[]> steps = new Dictionary<uint, string[]>();
    List<string> level = new List<string>();

    /// <summary>
    /// Pools of idle cubes keyed by tag; RecycleCubes fills them and AddCubeLayer takes from the
    /// front.
    /// </summary>
    Dictionary<string, List<GameObject>> cubes;
    /// <summary>
    /// Every generated cube that RecycleCubes can pool; score triggers are not added to it.
    /// </summary>
    public static List<GameObject> AllCubes;
    List<GameObject> ground = new List<GameObject>();
    List<GameObject> obstacles = new List<GameObject>();
    List<GameObject> tunnel = new List<GameObject>();
    List<GameObject> power = new List<GameObject>();
    List<GameObject> scoretrigger = new List<GameObject>();
    List<GameObject> scoreblock = new List<GameObject>();
    List<GameObject> endblock = new List<GameObject>();

    public static Dictionary<string, int[]> animations;
    public static GameObject spotlight;

    public static GameObject player;
    public static uint distanceCounter;
    public static float starting_time;
    public static int final_score;
    bool scoreSet = false;

    public static GameObject LeftCollider;
    public static GameObject RightCollider;
    public static GameObject BottomCollider;

    public static int totalLeftColliders;
    public static int totalRightColliders;
    public static bool LeftFree, RightFree;
    public static bool BottomFree;
    public static bool inTunnel;
    public static float sinceTunnel;

    /// <summary>
    /// Scales row pacing; it starts at 0, so no rows are added at first, and it rises by 0.01 per
    /// frame toward 1.8.
    /// </summary>
    private float trackGenSpeed = 0;

    public static bool hasFinished;
    public static bool hasLost;
    public static int loseCounter;
    /// <summary>
    /// Makes sure the win or lose music object is created only once.
    /// </summary>
    private bool stateSet;
    /// <summary>
    /// Time the win sequence began; the camera move runs for 5 seconds after it.
    /// </summary>
    private float endTimeCheck;

    private Rect timeRect;
    private Rect scoreBlockRect;

    /// <summary>
    /// Index of the next row in steps to build; it is static, so Start's call to InitializePlane
    /// resets it.
    /// </summary>
    public static uint currentLine;
    public static int scoreBlocksHit;
    public static float scoreTimer;
    public static bool scoreMode;

    public static bool movieIsOver;

	// Use this for initialization
	void Start () {

        //ceue up my list of power cubes and the bindings that the power cubes have
        myPowerCubes = new List<GameObject>();
        PowerBlocks = new Dictionary<uint, GameObject[]>();
        GlobalVars.currentPowerSeq = 0;

        //initialize my dictionaries and lists
        AllCubes = new List<GameObject>();
        cubes = new Dictionary<string, List<GameObject>>();
        animations = new Dictionary<string, int[]>();

        distanceCounter = 0;

        //some starting variable and start the game off on the bottom plane
        GlobalVars.playerSpeed = GlobalVars.Speed_Levels[0];
        GlobalVars.currentPowerSeq = 0;
        GlobalVars.speedTracker = 0;
        GlobalVars.PBlock1Hit = false;
        GlobalVars.PBlock2Hit = false;
        GlobalVars.StiltsHit = false;
        GlobalVars.onStilts = false;
        LeftFree = true;
        RightFree = true;
        inTunnel = false;
        sinceTunnel = 0;

        //fill up the cube dictionary to hold the proper cube sets
        cubes.Add("Ground", ground);
        cubes.Add("Obstacle", obstacles);
        cubes.Add("Tunnel", tunnel);
        cubes.Add("Power", power);
        cubes.Add("ScoreTrigger", scoretrigger);
        cubes.Add("ScoreBlock", scoreblock);
        cubes.Add("End", endblock);

        //set up the spotlight
        spotlight = new GameObject("The Light");
        // The light starts five lanes across and one block up, at the camera's depth; Update keeps
        // its z on the player.
        spotlight.transform.position = new Vector3(GlobalVars.BLOCK_SPACE * 5, GlobalVars.BLOCK_SPACE, Camera.mainCamera.transform.position.z);
        spotlight.AddComponent("Light");
        spotlight.light.type = LightType.Point;
        spotlight.light.color = Color.white;

        //ui stuff
        timeRect = new Rect(Screen.width * .88f, Screen.height * .075f, 75f, 75f);
        scoreBlockRect = new Rect(Screen.width * .85f, Screen.height * .775f, 50f, 50f);
        scoreBlocksHit = 0;
        scoreTimer = 0;
        scoreMode = false;
        stateSet = false;
        trackGenSpeed = 0;

        //figure out which level we need to load, and set the final score if it the current level
        switch(GlobalVars.Current_Level){
            // Level 4 sets no final_score, so the static keeps whatever value it held before.
            case 1:
                final_score = GlobalVars.Level_One_Score;
                level.Add("lvl1");
                break;
            case 2:
                final_score = GlobalVars.Level_Two_Score;
                level.Add("lvl2");
                break;
            case 3:
                final_score = GlobalVars.Level_Three_Score;
                level.Add("lvl3");
                break;
            case 4:
                level.Add("mod");
                break;
        }//end switch
        scoreSet = false;
        
        //add this last because this is the portion that has the celebratory music and presentation
        level.Add("End");

        // Row numbers run on from the level file into the End file, so the level flows straight
        // into the closing rows. This must run before InitializePlane and InitializeObstacles,
        // which both index steps by row.
        ParseScript(level);

        //generate the rest of the screen
        InitializePlane();

        //put in the obstacles
        InitializeObstacles();

        //set animations
        ParseSpriteSheet("gentAnim");

        //create the player
        player = GameObject.CreatePrimitive(PrimitiveType.Cube);
        // The player starts in lane 1 (x is one block), one block up and two rows in.
        player.transform.position = new Vector3(GlobalVars.BLOCK_SPACE, GlobalVars.BLOCK_SPACE, GlobalVars.BLOCK_SPACE * 2);
        player.AddComponent("Player");
        player.AddComponent("AudioSource");
        player.AddComponent("Rigidbody");
        // The collider depth is halved to 0.5; Update restores this same size when the tunnel
        // state clears.
        player.GetComponent<BoxCollider>().size = new Vector3(1, 1, 0.5f);
        player.rigidbody.useGravity = false;
        player.rigidbody.isKinematic = true;
        Camera.mainCamera.audio.loop = true;

        //create the collider cubes 
        LeftCollider = GameObject.CreatePrimitive(PrimitiveType.Cube);
        // Each probe sits one block left of, right of or below the player, is kinematic without
        // gravity, and is hidden by disabling its renderer.
        LeftCollider.transform.position = new Vector3(player.transform.position.x - GlobalVars.BLOCK_SPACE, GlobalVars.BLOCK_SPACE, player.transform.position.z);
        LeftCollider.AddComponent("LeftCollider");
        LeftCollider.AddComponent("Rigidbody");
        LeftCollider.GetComponent<BoxCollider>().size = new Vector3(1, 1, 0.5f);
        LeftCollider.rigidbody.useGravity = false;
        LeftCollider.rigidbody.isKinematic = true;
        LeftCollider.renderer.enabled = false;

        RightCollider = GameObject.CreatePrimitive(PrimitiveType.Cube);
        RightCollider.transform.position = new Vector3(player.transform.position.x + GlobalVars.BLOCK_SPACE, GlobalVars.BLOCK_SPACE, player.transform.position.z);
        RightCollider.AddComponent("RightCollider");
        RightCollider.AddComponent("Rigidbody");
        RightCollider.GetComponent<BoxCollider>().size = new Vector3(1, 1, 0.5f);
        RightCollider.rigidbody.useGravity = false;
        RightCollider.rigidbody.isKinematic = true;
        RightCollider.renderer.enabled = false;

        BottomCollider = GameObject.CreatePrimitive(PrimitiveType.Cube);
        BottomCollider.transform.position = new Vector3(player.transform.position.x, player.transform.position.y - GlobalVars.BLOCK_SPACE, player.transform.position.z);
        BottomCollider.AddComponent("BottomCollider");
        BottomCollider.AddComponent("Rigidbody");
        BottomCollider.GetComponent<BoxCollider>().size = new Vector3(1, 1, 0.5f);
        BottomCollider.rigidbody.useGravity = false;
        BottomCollider.rigidbody.isKinematic = true;
        BottomCollider.renderer.enabled = false;

        totalLeftColliders = 0;
        totalRightColliders = 0;

        movieIsOver = false;
        hasFinished = false;
        hasLost = false;
        loseCounter = 0;

        GlobalVars.TriggerStilts = false;
        endTimeCheck = 0;
        audio.Play(132300);


    }//end start

	// Update is called once per frame
	void Update () {
        //pretty obvious right?
        RecycleCubes();

        // sinceTunnel is read as a time stamp. Once more than 0.1 seconds have passed since it,
        // tunnel state clears and the player's collider is reset, so it has to keep being
        // refreshed while the player is in a tunnel.
        if (Time.time - sinceTunnel > .1f)
        {
            inTunnel = false;
            player.GetComponent<BoxCollider>().size = new Vector3(1, 1, 0.5f);
        }

        //flicker that holy flickering light DIE
        if (flicker >= GlobalVars.playerSpeed)
        {
            // With playerSpeed 10 the light toggles on the first frame that flicker reaches 10,
            // and after that every 10 frames, because the reset to 0 is followed by the increment
            // at the end of the frame.
            spotlight.light.enabled = !spotlight.light.enabled;
            flicker = 0;
        }

        // The ramp runs only while movieIsOver is false; from 0 it takes about 180 frames to reach
        // 1.8 and then holds.
        if (movieIsOver == false && trackGenSpeed < 1.8)
        {
            trackGenSpeed += .01f;
        }

        //move ground frequency is tied to the player speed so quicker he's going, faster the ground moves
        if (updateCounter * trackGenSpeed > GlobalVars.playerSpeed && currentLine < steps.Count)
        {
            // A row is added only while the row number minus the player's z is under 20 block
            // spaces. With playerSpeed 10 and trackGenSpeed 1.0, updateCounter must pass 10, so a
            // row comes every 11 frames. The counter is reset only when a row is actually added.
            if (currentLine - player.transform.position.z < 20 * GlobalVars.BLOCK_SPACE)
            {
                AddCubeLayer();
                updateCounter = 0;
            }
        }//end if


        if (zvals.Count > 0)
        {
            // Only the oldest power group is checked, so at most one sequence advances per frame.
            // Passing that group's last cube moves on to the next sequence and clears both hit
            // flags.
            if (player.transform.position.z > zvals[0])
            {
                GlobalVars.currentPowerSeq++;
                GlobalVars.PBlock1Hit = false;
                GlobalVars.PBlock2Hit = false;
                zvals.RemoveAt(0);
            }//end inner if

        }//end outer if


        //score mode is when the player hits a score generation point, allowing them to rack up more score
        //by hitting score blocks
        if (scoreMode)
        {
            //temporarily transform all current cubes in play into score blocks
            foreach(GameObject ob in AllCubes)
            {
                // Because this runs every frame, obstacles that enter play while score mode lasts
                // are converted too. The tag change keeps each cube from getting a second
                // ScoreBlock component.
                if(ob.tag == "Obstacle"){
                    ob.tag = "ScoreBlock";
                    ob.AddComponent("ScoreBlock");
                }
            }//endout foreach

            //timer controls how long score mode lasts
            if(Time.time - scoreTimer > 5)
            {
                // Five seconds after scoreTimer, score blocks go back to the obstacle tag and
                // color and lose their ScoreBlock component.
                scoreMode = false;
                foreach(GameObject ob in AllCubes)
                {
                    if(ob.tag == "ScoreBlock")
                    {
                        ob.tag = "Obstacle";
                        ob.renderer.material.color = GlobalVars.col_obstacle;
                        Destroy(ob.GetComponent("ScoreBlock"));
                    }//end inner if
                }//end inner foreach
            }
        }//end outer if


        // Holding Space leaves for the level select scene at any point in the run.
        if (Input.GetKey(KeyCode.Space))
        {
            Application.LoadLevel("Level Select");
        }


        if (hasLost == false)
        {
            if (hasFinished == false)
            {
                //move the camera up to follow player's y position but not go in behind player no matter what
                transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, player.transform.position.y + (GlobalVars.BLOCK_SPACE * 4),
                    player.transform.position.z - 3), Time.deltaTime * GlobalVars.cameraDragSpeed);
            }
            else
            {
                // On a win, the level music stops, the win music object is created once, and the
                // camera swings toward the player for 5 seconds from endTimeCheck.
                audio.Stop();
                if (stateSet == false)
                {
                    GameObject cel = GameObject.CreatePrimitive(PrimitiveType.Cube);
                    cel.AddComponent("WinMusic");
                    stateSet = true;
                    endTimeCheck = Time.time;
                }

                if (Time.time - endTimeCheck <= 5)
                {
                    //make it so the player falls to the bottom floor instead of just disappearing
                    transform.rotation = Quaternion.Lerp(transform.rotation, new Quaternion(0,-.7f,0,.7f), Time.deltaTime * GlobalVars.cameraDragSpeed);
                    transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, player.transform.position.y + GlobalVars.BLOCK_SPACE, player.transform.position.z + GlobalVars.BLOCK_SPACE),
                        Time.deltaTime * GlobalVars.cameraDragSpeed);
                }
            }//end inner if-else
        }
        else
        {
            // On a loss, loseCounter counts frames. After 180 frames the camera turns and slides
            // to x of -4 blocks at the z of the object named "Disp Screen", which must exist in
            // the scene.
            audio.Stop();
            if (stateSet == false)
            {
                GameObject cel = GameObject.CreatePrimitive(PrimitiveType.Cube);
                cel.AddComponent("FailMusic");
                stateSet = true;
            }
            if (loseCounter > 180)
            {
                transform.rotation = Quaternion.Lerp(transform.rotation, new Quaternion(0, -.7f, 0, .7f), Time.deltaTime * GlobalVars.cameraDragSpeed);
                transform.position = Vector3.Lerp(transform.position, new Vector3((-(GlobalVars.BLOCK_SPACE * 4)), transform.position.y,
                    GameObject.Find("Disp Screen").transform.position.z), Time.deltaTime * GlobalVars.cameraDragSpeed);
            }
            loseCounter++;
        }//end outer if-else


        foreach (GameObject ob in AllCubes)
        {
            // Ground cubes at y 0.5 or lower are lit when their x exactly equals the player's x,
            // which marks the player's lane. Cubes waiting in a pool are skipped because their tag
            // is no longer Ground.
            if (ob.tag == "Ground")
            {
                if (ob.transform.position.y <= .5)
                {
                    if (ob.transform.position.x == player.transform.position.x)
                    {
                        ob.renderer.material.color = GlobalVars.col_ground_highlight;
                    }
                    else
                    {
                        ob.renderer.material.color = GlobalVars.col_ground_norm;
                    }//end inner inner if

                }//end inner if
            }//end outer if
        }//end outer foreach

        // Only z follows the player, so the light keeps its lane and height.
        spotlight.transform.position = new Vector3(spotlight.transform.position.x, spotlight.transform.position.y, player.transform.position.z);

        // Crossing the z of the first End-tagged object found ends the run. Nothing matches until
        // AddCubeLayer builds a row with an End cube.
        if (GameObject.FindWithTag("End") != null)
        {
            if (player.transform.position.z > GameObject.FindWithTag("End").transform.position.z)
            {
                hasFinished = true;
            }//end inner if
        }//end outer if

        // Both counters advance once per frame, after every check that reads them.
        flicker++;
        updateCounter++;
	}//end update

    /// <summary>
    /// Shows the score-block count and a time score of 24 points per second since starting_time;
    /// for example, 10.5 seconds gives 252. Before movieIsOver it shows 0, and during play it shows
    /// the live value. On a win or a loss it computes final_score once and then shows that frozen
    /// value.
    /// </summary>
    void OnGUI()
    {
        GUIStyle myStyle = new GUIStyle();
        myStyle.fontSize = 30;

        GUI.Label(scoreBlockRect, scoreBlocksHit.ToString(), myStyle);

        if (movieIsOver)
        {
            if (hasFinished == false)
            {
                if (hasLost)
                {
                    if (scoreSet == false)
                    {
                        final_score =(int)( 24f * (Time.time - starting_time));
                        scoreSet = true;
                    }//end inner if
                    GUI.TextArea(timeRect, final_score.ToString(), myStyle); 
                }
                else
                {
                    GUI.TextArea(timeRect, ((int)(24f * (Time.time - starting_time))).ToString(), myStyle);
                }
            }
            else
            {
                if (scoreSet == false)
                {
                    final_score = (int)(24f * (Time.time - starting_time));
                    scoreSet = true;
                }//end inner if
                GUI.TextArea(timeRect, final_score.ToString(), myStyle);
            }//end if-else
        }
        else
        {
            GUI.TextArea(timeRect, "0", myStyle);
        }
    }//end GUI
    //pretty self explanatory
    void ParseScript(List<string> files)
    {
        // Row numbers continue across files, so keys stay unique and each later file extends the
        // table.
        uint lineCount = 0;

        foreach (string file in files)
        {
            reader = new StreamReader(Application.dataPath + "/Section Pieces/" + file + ".txt");
            string[] lines = reader.ReadToEnd().Split('\n');

            foreach (string line in lines)
            {
                // Any line containing "/" is treated as a comment and gets no row number, and so is
                // a blank line, such as the one after a final newline.
                if (line.Contains("/") == false && line.Trim() != "")
                {
                    char[] delimiterChars = { ',' };
                    string[] splittedText = line.Split(delimiterChars);
                    string[] shortenedText = new string[splittedText.Length];
                    for (int i = 0; i < splittedText.Length; i++)
                    {
                        // Each cell keeps only its first character, so "3\r" from a file with CRLF
                        // line endings becomes "3". An empty cell would make Substring throw.
                        shortenedText[i] = splittedText[i].Substring(0, 1);
                    }//end inner for
                    steps.Add(lineCount, shortenedText);
                    lineCount++;
                }
            }//end inner foreach

            reader.Close();

        }//end foreach
        
    }//end ParseScript

    /// <summary>
    /// Each line must be a key followed by at least four comma-separated values. A value that does
    /// not parse stays 0, since vals starts zeroed, so "run,0,4,8,x" gives [0,4,8,0]. A repeated
    /// key makes Dictionary.Add throw.
    /// </summary>
    void ParseSpriteSheet(string assocScript)
    {
        reader = new StreamReader(Application.dataPath + "/Visual Assets/Animation Scripts/" + assocScript + ".txt");
        // Trimming the whole text drops a trailing newline, so no empty last line reaches the
        // split.
        string[] lines = reader.ReadToEnd().Trim().Split('\n');

        foreach (string line in lines)
        {
            char[] delimiterChars = { ',' };
            string[] splittedText = line.Split(delimiterChars);
            string key = splittedText[0];
            int[] vals = new int[4];
            for (int i = 1; i < 5; i++)
            {
                int temp = 1;
                if(Int32.TryParse(splittedText[i], out temp))
                {
                    vals[i - 1] = temp;
                }
            }//end for
            animations.Add(key, vals);
        }//end foreach

        reader.Close();
    }//end parse

    //generate the ground layer
    void InitializePlane()
    {
        // Builds a ground cube at y 0 for every cell of rows 0 to CUBE_GEN_BUFFER - 1, without
        // FunCubeGround, so steps must hold at least that many rows. It leaves currentLine at
        // CUBE_GEN_BUFFER, where AddCubeLayer carries on.
        currentLine = 0;
        while (currentLine < GlobalVars.CUBE_GEN_BUFFER)
        {
            for (int i = 0; i < steps[currentLine].Length; i++)
            {
                GameObject leaf = GameObject.CreatePrimitive(PrimitiveType.Cube);
                leaf.transform.position = new Vector3(i * GlobalVars.BLOCK_SPACE, 0, (currentLine * GlobalVars.BLOCK_SPACE));
                AllCubes.Add(leaf);
                leaf.tag = "Ground";
                leaf.AddComponent("Rigidbody");
                leaf.rigidbody.useGravity = false;
                leaf.rigidbody.isKinematic = true;
                leaf.collider.isTrigger = true;
                leaf.renderer.material.color = GlobalVars.col_ground_norm;
            }//end for
            currentLine++;
        }//end while
    }//end generate plane
    
    //generate the obstacles
    void InitializeObstacles()
    {

        GameObject world;
        // Covers the same rows as InitializePlane; each cell's content sits at x of lane times
        // BLOCK_SPACE and z of row times BLOCK_SPACE.
        for (uint i = 0; i < GlobalVars.CUBE_GEN_BUFFER; i++)
        {
            for (uint j = 0; j < steps[i].Length; j++)
            {
                //if it's a number just loop and generate a tower of that height
                int temp;
                // A digit n stacks n obstacle cubes at heights 1 to n, so "0" builds nothing.
                if (Int32.TryParse(steps[i][j], out temp))
                {
                    for (int k = 1; k <= temp; k++)
                    {
                        world = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        world.transform.position = new Vector3((j * GlobalVars.BLOCK_SPACE), k * GlobalVars.BLOCK_SPACE, (i * GlobalVars.BLOCK_SPACE));
                        AllCubes.Add(world);
                        world.AddComponent("Rigidbody");
                        world.rigidbody.useGravity = false;
                        world.rigidbody.isKinematic = true;
                        world.collider.isTrigger = true;
                        world.tag = "Obstacle";
                        world.renderer.material.color = GlobalVars.col_obstacle;
                    }//end for
                }
                else
                {
                    world = GameObject.CreatePrimitive(PrimitiveType.Cube);
                    world.AddComponent("Rigidbody");
                    world.rigidbody.useGravity = false;
                    world.rigidbody.isKinematic = true;
                    world.collider.isTrigger = true;
                    // if it's not a number...
                    //it's a tunnel bit
                    if (steps[i][j] == "!" || steps[i][j] == "@" || steps[i][j] == "#")
                    {
                        world.tag = "Tunnel";
                        world.AddComponent("TunnelBlock");
                        world.renderer.material.color = GlobalVars.col_tunnel;
                        AllCubes.Add(world);
                        //i made this convention in (1 - 3)
                        if(steps[i][j] == "!"){
                            world.transform.position = new Vector3(j * GlobalVars.BLOCK_SPACE, GlobalVars.BLOCK_SPACE, i * GlobalVars.BLOCK_SPACE);
                        }
                        else if(steps[i][j] == "@"){
                            world.transform.position = new Vector3(j * GlobalVars.BLOCK_SPACE, 2 * GlobalVars.BLOCK_SPACE, i * GlobalVars.BLOCK_SPACE);
                        }
                        else if(steps[i][j] == "#"){
                            world.transform.position = new Vector3(j * GlobalVars.BLOCK_SPACE, 3 * GlobalVars.BLOCK_SPACE, i * GlobalVars.BLOCK_SPACE);
                        }
                    }//end tunnel bit if
                    else if (steps[i][j] == "$")
                    {
                        world.tag = "Power";
                        world.AddComponent("PowerBlock");
                        AllCubes.Add(world);
                        world.transform.position = new Vector3(j * GlobalVars.BLOCK_SPACE, GlobalVars.BLOCK_SPACE, i * GlobalVars.BLOCK_SPACE);
                        powercubes.Add(world);
                        //inner if to calculated and save the z value where the power blocks need to appear
                        if (powercubes.Count == 3)
                        {
                            zvals.Add(world.transform.position.z);
                            PowerBlocks.Add(powerSequence, powercubes.ToArray());
                            powercubes.Clear();
                            powerSequence++;
                        }//end if
                    }//end else
                    else if(steps[i][j] == "*"){
                        // Score triggers are positioned but kept out of AllCubes, so they are
                        // never pooled and never retagged by score mode.
                        world.tag = "ScoreTrigger";
                        world.AddComponent("ScoreTrigger");
                        world.AddComponent("Rigidbody");
                        world.rigidbody.useGravity = false;
                        world.rigidbody.isKinematic = true;
                        world.collider.isTrigger = true;
                        world.transform.position = new Vector3(j * GlobalVars.BLOCK_SPACE, GlobalVars.BLOCK_SPACE, i * GlobalVars.BLOCK_SPACE);
                    }//end elseif
                }//end else
                
            }//end inner for
        }//end outer for
    }//end generate objects

    //the recycling part of the endless runner type cube generation.  tags stuff for removal and sets up for re-use
    void RecycleCubes()
    {
        foreach (GameObject ob in AllCubes)
        {
            // A cube is pooled once its z is at or behind the player's z plus CUBE_DROP_POS. Its
            // FunCube component is removed and it joins the pool for its current tag, so every tag
            // seen here must be a key of cubes or the lookup throws. The ToBeRecycled tag keeps it
            // from being pooled twice until AddCubeLayer retags it.
            if(ob.tag != "ToBeRecycled"){
                if (ob.transform.position.z <= player.transform.position.z + GlobalVars.CUBE_DROP_POS)
                {
                    if (ob.tag == "Ground")
                    {
                        Destroy(ob.GetComponent("FunCubeGround"));
                    }
                    else
                    {
                        Destroy(ob.GetComponent("FunCubeObstacle"));
                    }

                    cubes[ob.tag].Add(ob);
                    ob.tag = "ToBeRecycled";
                }
            }//end if 
        }//end foreach
    }//end recycle cubes

    //look in the cube dictionary first to see if all the cubes were put to work, if not create more new cubes on the fly
    void AddCubeLayer()
    {
        // Builds row currentLine in two passes, ground first and then content, and finally
        // advances currentLine. Callers must keep currentLine below steps.Count.
        for (int i = 0; i < steps[currentLine].Length; i++)
        {
            GameObject leaf;
            // A "-" cell marks the end of the track: it gets a fresh red End cube instead of
            // ground, and Update watches for that cube.
            if (steps[currentLine][i] != "-"){//if NOT THE END
                if (cubes["Ground"].Count != 0)
                {
                    // Pooled cubes are reused oldest first. New cubes are added to AllCubes so
                    // they can be pooled later.
                    leaf = cubes["Ground"][0];
                    cubes["Ground"].RemoveAt(0);
                }
                else
                {
                    leaf = GameObject.CreatePrimitive(PrimitiveType.Cube);
                    AllCubes.Add(leaf);
                    leaf.AddComponent("Rigidbody");
                    leaf.rigidbody.useGravity = false;
                    leaf.rigidbody.isKinematic = true;
                    leaf.collider.isTrigger = true;
                }
                leaf.tag = "Ground";
                leaf.renderer.material.color = GlobalVars.col_ground_norm;
                // Generated rows are placed 5 units lower than InitializePlane's ground at y 0,
                // and each gets a FunCubeGround component.
                leaf.transform.position = new Vector3(i * GlobalVars.BLOCK_SPACE, -5, (currentLine * GlobalVars.BLOCK_SPACE));
                leaf.AddComponent("FunCubeGround");
            }
            else
            {
                leaf = GameObject.CreatePrimitive(PrimitiveType.Cube);
                AllCubes.Add(leaf);
                leaf.tag = "End";
                leaf.renderer.material.color = Color.red;
                leaf.transform.position = new Vector3(i * GlobalVars.BLOCK_SPACE, -5, (currentLine * GlobalVars.BLOCK_SPACE));
                leaf.AddComponent("FunCubeGround");
            }
        }//end for



        for (uint i = 0; i < steps[currentLine].Length; i++)
        {
            //check for a number
            int temp;
            GameObject world;
            // A digit n stacks n obstacle cubes at -5 plus 1 to n block spaces, taking them from
            // the Obstacle pool while it lasts.
            if (Int32.TryParse(steps[currentLine][i], out temp))
            {
                //basically loop out the height of the number on the ground specified for this patch
                for (int j = 1; j <= temp; j++)
                {
                    if (cubes["Obstacle"].Count != 0)
                    {
                        world = cubes["Obstacle"][0];
                        cubes["Obstacle"].RemoveAt(0);
                    }
                    else
                    {
                        //instantiate a new cube if all the recycled ones are busy being used
                        world = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        AllCubes.Add(world);
                        world.AddComponent("Rigidbody");
                        world.rigidbody.useGravity = false;
                        world.rigidbody.isKinematic = true;
                    }
                    world.renderer.material.color = GlobalVars.col_obstacle;
                    world.collider.isTrigger = true;
                    world.tag = "Obstacle";
                    world.transform.position = new Vector3((i * GlobalVars.BLOCK_SPACE),
                        -5 + (j * GlobalVars.BLOCK_SPACE), (currentLine * GlobalVars.BLOCK_SPACE));
                    world.AddComponent("FunCubeObstacle");
                }//end for
            }
            else
            {
                //very similar to above but creating a different set of cubes

                if (steps[currentLine][i] == "!" || steps[currentLine][i] == "@" || steps[currentLine][i] == "#")
                {
                    // Pooled tunnel cubes already carry TunnelBlock from when they were created,
                    // so only new ones get it added.
                    if (cubes["Tunnel"].Count != 0)
                    {
                        world = cubes["Tunnel"][0];
                        cubes["Tunnel"].RemoveAt(0);
                    }
                    else
                    {
                        world = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        AllCubes.Add(world);
                        world.AddComponent("Rigidbody");
                        world.rigidbody.useGravity = false;
                        world.rigidbody.isKinematic = true;
                        world.collider.isTrigger = true;
                        world.AddComponent("TunnelBlock");
                    }
                    world.renderer.material.color = GlobalVars.col_tunnel;
                    world.collider.isTrigger = true;
                    world.tag = "Tunnel";

                    //this is the portion you have to play with in order to level out the box build
                    //so you can clear the bars with the player
                    if (steps[currentLine][i] == "!")
                    {
                        world.transform.position = new Vector3((i * GlobalVars.BLOCK_SPACE),
                            -5 + (1 * GlobalVars.BLOCK_SPACE), (currentLine * GlobalVars.BLOCK_SPACE));
                    }
                    else if (steps[currentLine][i] == "@")
                    {
                        world.transform.position = new Vector3((i * GlobalVars.BLOCK_SPACE),
                            -5 + (2 * GlobalVars.BLOCK_SPACE), (currentLine * GlobalVars.BLOCK_SPACE));
                    }
                    else if (steps[currentLine][i] == "#")
                    {
                        world.transform.position = new Vector3((i * GlobalVars.BLOCK_SPACE),
                            -5 + (3 * GlobalVars.BLOCK_SPACE), (currentLine * GlobalVars.BLOCK_SPACE));
                    }

                    world.AddComponent("FunCubeObstacle");
                }//end tunnel bit if
                else if (steps[currentLine][i] == "$")
                {
                    //very similar to above, but also contain the z distance stuff
                    if (cubes["Power"].Count != 0)
                    {
                        // As with tunnels, only newly made power cubes get PowerBlock; pooled ones
                        // already have it.
                        world = cubes["Power"][0];
                        cubes["Power"].RemoveAt(0);
                    }
                    else
                    {
                        world = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        AllCubes.Add(world);
                        world.AddComponent("Rigidbody");
                        world.rigidbody.useGravity = false;
                        world.rigidbody.isKinematic = true;
                        world.AddComponent("PowerBlock");
                    }
                    world.collider.isTrigger = true;
                    world.tag = "Power";
                    world.transform.position = new Vector3((i * GlobalVars.BLOCK_SPACE), -5 + GlobalVars.BLOCK_SPACE,
                        (currentLine * GlobalVars.BLOCK_SPACE));
                    world.AddComponent("FunCubeObstacle");
                    powercubes.Add(world);
                    // Grouping matches InitializeObstacles: the third "$" records its z and stores
                    // the group under the next sequence number.
                    if (powercubes.Count == 3)
                    {
                        zvals.Add(world.transform.position.z);
                        PowerBlocks.Add(powerSequence, powercubes.ToArray());
                        powercubes.Clear();
                        powerSequence++;
                    }//end if
                }//end else if
                else if(steps[currentLine][i] == "*"){
                    // Score triggers are always newly created and stay out of AllCubes.
                    world = GameObject.CreatePrimitive(PrimitiveType.Cube);
                    world.tag = "ScoreTrigger";
                    world.AddComponent("Rigidbody");
                    world.rigidbody.useGravity = false;
                    world.rigidbody.isKinematic = true;
                    world.AddComponent("ScoreTrigger");
                    world.collider.isTrigger = true;
                    world.transform.position = new Vector3((i * GlobalVars.BLOCK_SPACE), -5 + GlobalVars.BLOCK_SPACE,
                        (currentLine * GlobalVars.BLOCK_SPACE));
                    world.AddComponent("FunCubeObstacle");
                }//end score trigger bit
            }//end else
        }//end for

        // Advancing here is what lets Update's steps.Count check stop generation after the last
        // row.
        currentLine++;
    }//end add cube layer
}//end class
