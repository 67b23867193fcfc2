/*
 * Plays a countdown movie on the display screen, then swaps in the runner sprite sheet and steps
 * its offset to the player's current frame while it follows the camera. Once the level finishes it
 * clears the texture, sits above the camera, and in OnGUI counts up the gold blocks. It then
 * records a lower level score and offers Retry and Main Menu.
 */
using UnityEngine;

public class DispScreen : MonoBehaviour {
	private bool screenCleared;
	private MovieTexture countdown;
	
	private GUIStyle myStyle;
	
	// Score Display variables
	private int refreshTick;
	private int blockCount;
	private int scoreDispCount;
	private bool scoreSet;
	
	private void Start() {
		//Initialize Font
		myStyle = new GUIStyle();
		myStyle.fontSize = 18;
		myStyle.normal.textColor = Color.black;
		
		//Initialize Screen
		GlobalVars.hasSwitched = false;
		screenCleared = false;
		scoreSet = false;
		
		//Initialize score display variables
		refreshTick = 0;
		blockCount = 0;
		scoreDispCount = 0;
		
		//Start countdown sequence
		countdown = Resources.Load("Countdown321") as MovieTexture;
		renderer.material.mainTexture = countdown;
		renderer.material.SetTextureScale("_MainTex", new Vector2(0.5f, 0.65f));
		renderer.material.SetTextureOffset("_MainTex", new Vector2(0.2f, 0.15f));
		countdown.Play();
	}
	
	private void Update() {
		
		if (!countdown.isPlaying) {
			LevelManager.movieIsOver = true;
		}
		
		if (!LevelManager.hasFinished) {
			// Set position in front of camera
			if (!LevelManager.hasLost)
				transform.position = new Vector3(transform.position.x, transform.position.y, Camera.mainCamera.transform.position.z + GlobalVars.BLOCK_SPACE * 35);
		} else {
			transform.position = new Vector3(transform.position.x, Camera.mainCamera.transform.position.y + GlobalVars.BLOCK_SPACE * 4, Camera.mainCamera.transform.position.z);
		}
		
		if (!countdown.isPlaying) {
			// The first frame after the movie stops switches to the sprite sheet and records the
			// start time; later frames step the sheet until the finish, then clear it once.
			if (GlobalVars.hasSwitched) {
				if (!LevelManager.hasFinished) {
					updateScreen();
				} else {
					if (!screenCleared) {
						renderer.material.mainTexture = null;
						screenCleared = true;
					}
				}
			} else {
				// Set rotation to make Film Strip right side up
				transform.localRotation = new Quaternion(0.5f, 0.5f, -0.5f, 0.5f);
				
				// Initialize frames counter
				renderer.material.mainTexture = GlobalVars.runSheet;
				LevelManager.starting_time = Time.time;
				GlobalVars.hasSwitched = true;
			}
		}
	}
	
	/// <summary>
	/// With the 0.1 horizontal scale each cell is a tenth of the sheet's width. When frames[1] and
	/// frames[2] are non-zero, locX reduces to frameTracker / frames[3] and locY to frames[0] / 5,
	/// so frameTracker 3 with frames[3] of 10 gives an x offset of 0.3.
	/// </summary>
	private void updateScreen() {
		// Set Image Scaling
		renderer.material.SetTextureScale("_MainTex", new Vector2(0.1f, 1));
		
		// Calculate new Location
		float locX = (float)Player.frameTracker * Player.frames[1] / (Player.frames[1] * Player.frames[3]);
		float locY = (float)Player.frames[0] * Player.frames[2] / (Player.frames[2] * 5f);
		
		// Update Image
		renderer.material.SetTextureOffset("_MainTex", new Vector2(locX, locY));
	}
	
	private void OnGUI() {
		if (screenCleared) {
			// About 75 OnGUI calls pass before the score appears; OnGUI can run several times per
			// frame, so this counts calls rather than frames.
			if (scoreDispCount > 75) {
				// Set Score Positions
				if (refreshTick == 9) {
					// Count gold blocks
					if (blockCount != LevelManager.scoreBlocksHit) {
						// Runs on every tenth call, so the shown gold count climbs by one per ten
						// calls until it reaches scoreBlocksHit.
						blockCount++;
					} else { 
						if (!scoreSet) {
							// Make a note of high scores
							switch (GlobalVars.Current_Level) {
							case 1:
								// A level's best is replaced only by a lower score; Current_Level
								// values other than 1 to 3 record nothing but still set scoreSet.
								if (LevelManager.final_score - LevelManager.scoreBlocksHit < GlobalVars.Level_One_Score) {
									GlobalVars.Level_One_Score = LevelManager.final_score - LevelManager.scoreBlocksHit;
								}
								break;
							case 2:
								if (LevelManager.final_score - LevelManager.scoreBlocksHit < GlobalVars.Level_Two_Score) {
									GlobalVars.Level_Two_Score = LevelManager.final_score - LevelManager.scoreBlocksHit;
								}
								break;
							case 3:
								if (LevelManager.final_score - LevelManager.scoreBlocksHit < GlobalVars.Level_Three_Score) {
									GlobalVars.Level_Three_Score = LevelManager.final_score - LevelManager.scoreBlocksHit;
								}
								break;
							}
							scoreSet = true;
						}
					}
				}
			
				// Display Score
				GUI.TextArea(new Rect(Screen.width * 0.425f, Screen.height * 0.415f, 200f, 200f), 
					"Frames:         " + LevelManager.final_score.ToString() + 
					"\nGold Blocks: - " + blockCount + 
					"\n                    -------" +
					"\nScore:           " + (LevelManager.final_score-blockCount).ToString(), myStyle);
				refreshTick++;
				refreshTick %= 10;
			
				// The buttons appear only after the count has finished and the score has been
				// recorded.
				if (scoreSet) {
					if (GUI.Button (new Rect(Screen.width/2 - 145, Screen.height/2 - 100, 100, 50), "Retry")) {
						Application.LoadLevel("Level");
					}
					
					if (GUI.Button (new Rect(Screen.width/2 + 60, Screen.height/2 - 100, 100, 50), "Main Menu")) {
						Application.LoadLevel("Level Select");
					}
				}
			}
			scoreDispCount++;
		}
	}
}
