using UnityEngine;

public static class GlobalVars {
	public static uint speedTracker;
	// SPEED_LEVELS represent the camera speed: 1st, 2nd, 3rd, max, start 
	public static float[] Speed_Levels = {10, 7f, 5f, 4f, 3f};
	
	// CHANGE_TIME represents the number of frames to wait before increasing the camera speed to the next level 
	public static float[] Change_Time = {75, 100, 125, 150, 200};
	/// <summary>
	/// Each Change_Time entry is a frame count before the next speed step.
	/// </summary>
	public static float cameraDragSpeed = 6f;
	
	// Number of generated and viewable cubes on the grid
	public static float BLOCK_SPACE = 1.1f;
	/// <summary>
	/// Buffers are counts of lines of cubes: CUBE_GEN_BUFFER ahead, CUBE_BACK_BUFFER behind.
	/// </summary>
	public static int CUBE_GEN_BUFFER = 7;
	public static int CUBE_BACK_BUFFER = 12;
	public static float playerSpeed;
	public static bool onStilts = false;
	public static bool TriggerStilts = false;
	
	// Level Color Constants
	public static Color col_player = new Color(165/255f, 152/255f, 142/255f, 1);
	public static Color col_ground_norm = new Color(112/255f, 66/255f, 20/255f, 1);
	public static Color col_ground_highlight = new Color(207/255f, 194/255f, 186/255f, 1);
	public static Color col_obstacle = new Color(107/255f, 82/255f, 78/255f, 1);
	public static Color col_tunnel = new Color(165/255f, 152/255f, 142/255f, 1);
	
	// Camera holding constants
	public static float CUBE_DROP_POS = -(BLOCK_SPACE * CUBE_BACK_BUFFER);

	// Power Up Variables
	public static uint currentPowerSeq;
	public static bool PBlock1Hit;
	public static bool PBlock2Hit;
	public static bool StiltsHit;
	
	// Sounds
	public static AudioClip PowerHit = Resources.Load("PowerBlock") as AudioClip;
	public static AudioClip Finish = Resources.Load("FinishLine") as AudioClip;
	public static AudioClip Fail = Resources.Load("Fail") as AudioClip;
	public static AudioClip Collide = Resources.Load("BlockCollide") as AudioClip;
	public static AudioClip TunnelHit = Resources.Load("TunnelBlock") as AudioClip;
	public static AudioClip LaneShift = Resources.Load("Shift") as AudioClip;
	public static AudioClip Curtains = Resources.Load("CurtainClose") as AudioClip;
	public static AudioClip GoldBlock = Resources.Load("GoldBlock") as AudioClip;
	
	// Images
	public static Texture2D runSheet = Resources.Load("gentRunEdit") as Texture2D;
	public static Texture2D stiltsSheet = Resources.Load("stilts_gent") as Texture2D;
	public static Texture2D stiltsMiddleSheet = Resources.Load("stilts_mid") as Texture2D;
	public static Texture2D stiltsBottomSheet = Resources.Load("stilts_bottom") as Texture2D;
	
	// On-screen Score Display
	public static bool hasSwitched = false;
	
	//Scores
	public static int Current_Level = 0;
	/// <summary>
	/// Starting best scores; a run must score lower to replace them. They are never saved, so they
	/// reset whenever the game restarts.
	/// </summary>
	public static int Level_One_Score = 600;
	public static int Level_Two_Score = 800;
	public static int Level_Three_Score = 1000;
}
