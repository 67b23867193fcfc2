/*
 * Each test loads a scene built by Scenes, drives frames, keys and clicks through Host and the
 * helpers inherited from Play, and asserts on the scene name, the GUI text, positions and the
 * game's static state. Host.Load keeps static values, so a test sets the statics it depends on,
 * such as best scores or Current_Level, before it loads.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of ../shared/jobs.md, played through the example's scenes.
/// </summary>
public class JobTests : Play {
	/// <summary>
	/// Single throws unless exactly one object holds a live T. Destroyed components compare equal
	/// to null and are skipped.
	/// </summary>
	static T Find<T>() where T : Component {
		return Host.Objects.Select(o => o.GetComponent<T>()).Single(c => c != null);
	}

	/// <summary>
	/// Uses the sum of the axis differences, which must be under 0.01. This is far looser than
	/// Vector3 ==, which needs the points within 1e-5.
	/// </summary>
	static bool Near(Vector3 a, Vector3 b) {
		return System.Math.Abs(a.x - b.x) + System.Math.Abs(a.y - b.y) + System.Math.Abs(a.z - b.z) < 0.01;
	}

	[Fact]
	public void TitleScreenStartsTheTestSceneOrQuits() {
		Host.Load("Start Screen");
		// One frame first, so that OnGUI has run and Host.Drawn holds the screen's buttons.
		Host.Frame();
		Button("Start Game");
		Assert.Equal("Test Scene", Host.Scene);
		// Reloads the start screen, because "Start Game" has already switched the scene to the
		// test scene.
		Host.Load("Start Screen");
		Host.Frame();
		Button("Quit");
		Assert.True(Host.QuitCalled);
	}

	[Fact]
	public void LevelTilesLoopShowBestScoresAndPickTheLevel() {
		GlobalVars.Level_One_Score = 111;
		GlobalVars.Level_Two_Score = 222;
		GlobalVars.Level_Three_Score = 333;
		Host.Load("Level Select");
		// 600 frames is ten seconds at 1/60 s each. A MovieTexture still plays then only if it
		// loops or runs longer than that.
		Host.Run(600);
		// Exactly the three best scores are drawn, in tile order, with no buttons.
		Assert.Equal(new[] { "111", "222", "333" }, Host.Drawn);
		Assert.All(new[] { "Level One", "Level Two", "Level Three" },
			tile => Assert.True(((MovieTexture)GameObject.Find(tile).renderer.material.mainTexture).isPlaying));
		string[] tiles = { "Level One", "Level Two", "Level Three", "Level Mod" };
		for (int i = 0; i < tiles.Length; i++) {
			// Reloads on every pass, since each click loads "Level". The fourth tile, Level Mod,
			// sets Current_Level to 4.
			Host.Load("Level Select");
			Click(tiles[i]);
			Assert.Equal(i + 1, GlobalVars.Current_Level);
			Assert.Equal("Level", Host.Scene);
		}
	}

	[Fact]
	public void CreditsBoardsGlideTheCameraThereAndEscapeGlidesBack() {
		Host.Load("Level Select");
		Host.Frame();
		Vector3 start = Camera.mainCamera.transform.position;
		Click("HTP Button");
		// The texture's name is the Resources name that Resources.Load gave it.
		Assert.Equal("HTPSplash", GameObject.Find("Credits").renderer.material.mainTexture.name);
		Host.Run(60);
		// Sixty frames, one second, bring the camera six units in front of the Credits plane.
		Assert.True(Near(new Vector3(36, -7, -26), Camera.mainCamera.transform.position));
		Assert.Empty(Host.Drawn);
		Click("Credits Button");
		Assert.Equal("Credit Splash", GameObject.Find("Credits").renderer.material.mainTexture.name);
		Key(KeyCode.Escape);
		// Three drawn entries again means the level-select score labels are back.
		Until(() => Host.Drawn.Count == 3, 120);
		Assert.True(Near(start, Camera.mainCamera.transform.position));
	}

	[Fact]
	public void LevelStreamsRowsAfterTheCountdownAndCountsFrames() {
		GlobalVars.Current_Level = 1;
		Host.Load("Level");
		Host.Frame();
		Assert.Equal((uint)GlobalVars.CUBE_GEN_BUFFER, LevelManager.currentLine);
		Host.Frame();
		Assert.Equal(((int)LevelManager.currentLine - 8) * GlobalVars.BLOCK_SPACE, Find<FilmReel>().transform.position.z);
		GameObject firstGround = LevelManager.AllCubes[0];
		Host.Run(170);
		// 172 frames in, the runner still stands at row 2, to three decimal places.
		Assert.Equal(2f, Row, 3);
		Assert.Equal(new[] { "0", "0" }, Host.Drawn);
		Until(() => LevelManager.movieIsOver);
		float cameraZ = Camera.mainCamera.transform.position.z;
		Host.Run(61);
		Assert.Equal(new[] { "0", "24" }, Host.Drawn);
		Assert.True(Row > 2.5f);
		Assert.True(Camera.mainCamera.transform.position.z > cameraZ);
		// The same GameObject, still tagged Ground, ends up past row 30.
		Until(() => firstGround.transform.position.z > 30 * GlobalVars.BLOCK_SPACE);
		Assert.Equal("Ground", firstGround.tag);
		Assert.False(LevelManager.BottomFree);
		Key(KeyCode.Space);
		Assert.Equal("Level Select", Host.Scene);
	}

	[Fact]
	public void LanesChangeOneAPress() {
		Mod(30);
		Key(KeyCode.A);
		Assert.Equal(0, Lane);
		Host.Frame();
		// D held through two frames in a row counts as one press: the lane rises by one, not two.
		Host.Hold(KeyCode.D);
		Host.Frame();
		Host.Hold(KeyCode.D);
		Host.Frame();
		Assert.Equal(1, Lane);
		// A frame with no key held, so the next arrow is a fresh press.
		Host.Frame();
		Key(KeyCode.RightArrow);
		Assert.Equal(2, Lane);
		Host.Frame();
		Key(KeyCode.LeftArrow);
		Assert.Equal(1, Lane);
	}

	[Fact]
	public void SpeedRisesWithFramesAndAHitPassesControlAndSlowsOrLoses() {
		// Obstacles sit at rows 20 and 25, where the asserts below expect the first hit and then
		// the loss.
		Mod(40, (20, "0,1,0"), (25, "0,1,0"));
		Until(() => GlobalVars.speedTracker == 1);
		Assert.Equal(GlobalVars.Speed_Levels[1], GlobalVars.playerSpeed);
		Until(() => GlobalVars.speedTracker == 0);
		// The first hit drops the speed level from 1 to 0 and leaves the runner at row 20 in lane
		// 1, still in the game.
		Assert.True(Near(new Vector3(GlobalVars.BLOCK_SPACE, GlobalVars.BLOCK_SPACE, 20 * GlobalVars.BLOCK_SPACE), Runner));
		Assert.False(LevelManager.hasLost);
		// The second hit, at speed level 0, loses at row 25.
		Until(() => LevelManager.hasLost);
		Assert.Equal(25 * GlobalVars.BLOCK_SPACE, Runner.z, 3);
	}

	[Fact]
	public void LosingDropsTheCurtainAndOffersRetryOrMainMenu() {
		Mod(20, (6, "0,1,0"));
		Until(() => LevelManager.hasLost);
		Transform curtain = GameObject.Find("Curtain Left").transform;
		float open = curtain.position.z;
		Host.Frame();
		Assert.Equal(GlobalVars.Fail, Find<FailMusic>().audio.clip);
		Assert.True(Find<FailMusic>().audio.isPlaying);
		Until(() => LevelManager.loseCounter == 180);
		// By loseCounter 180 the curtain has moved more than nine units past where it stood.
		Assert.True(curtain.position.z > open + 9);
		Assert.True(GameObject.Find("Sandbag").rigidbody == null);
		Until(() => Host.Drawn.Contains("[Retry]"));
		Host.Run(60);
		Assert.True(curtain.position.z < open + 1);
		// A quaternion's y is minus the sine of half its turn about y, so y below -0.5 means a
		// turn of more than 60 degrees.
		Assert.True(Camera.mainCamera.transform.rotation.y < -0.5f);
		Button("Retry");
		Assert.Equal("Level", Host.Scene);
		Host.Frame();
		// Load keeps statics, so hasLost reads false only because the fresh level sets it back.
		Assert.False(LevelManager.hasLost);
		Until(() => Host.Drawn.Contains("[Main Menu]"));
		Button("Main Menu");
		Assert.Equal("Level Select", Host.Scene);
	}

	[Fact]
	public void WinningCountsGoldOffTheFramesAndKeepsALowerBest() {
		// A preset best of 800 that the run's score must replace, which the title calls keeping
		// the lower score.
		GlobalVars.Level_Two_Score = 800;
		Start(2);
		Until(() => LevelManager.hasFinished);
		Host.Run(2);
		Assert.Equal(GlobalVars.Finish, Find<WinMusic>().audio.clip);
		Assert.True(Find<WinMusic>().audio.isPlaying);
		Until(() => Host.Drawn.Contains("[Main Menu]"));
		Assert.True(Camera.mainCamera.transform.rotation.y < -0.5f);
		Assert.Equal(3, LevelManager.scoreBlocksHit);
		// The three score blocks hit come off final_score. Drawn[2] ends with the padded "Score:"
		// label.
		int score = LevelManager.final_score - 3;
		Assert.EndsWith("Score:           " + score, Host.Drawn[2]);
		Assert.Equal(score, GlobalVars.Level_Two_Score);
		Assert.Contains("[Retry]", Host.Drawn);
		Button("Main Menu");
		Host.Frame();
		// Back in Level Select, the second label, Level Two's best, shows the new score.
		Assert.Equal(score.ToString(), Host.Drawn[1]);
	}

	[Fact]
	public void TheBlueBlockTurnsObstaclesGoldForFiveSeconds() {
		// A blue block at row 8 first, then full-width obstacles at rows 15, 20 and so on up to
		// 105: i runs from 3 to 21, nineteen rows.
		var rows = Enumerable.Range(3, 19).Select(i => (5 * i, "1,1,1")).Prepend((8, "0,*,0")).ToArray();
		Mod(110, rows);
		Until(() => LevelManager.scoreMode);
		float began = LevelManager.scoreTimer;
		Host.Run(2);
		Assert.All(LevelManager.AllCubes.Where(c => c.tag == "ScoreBlock"), c => Assert.Equal(Color.yellow, c.renderer.material.color));
		GameObject runner = LevelManager.player;
		Until(() => LevelManager.scoreBlocksHit == 1);
		// Hitting a gold block keeps the same runner and does not slow him.
		Assert.Same(runner, LevelManager.player);
		Assert.Equal(1u, GlobalVars.speedTracker);
		Until(() => Time.time - began > 3.1f);
		GameObject gold = LevelManager.AllCubes.Where(c => c.tag == "ScoreBlock").OrderBy(c => c.transform.position.z).Last();
		// After 3.1 seconds the gold blocks blink, turning to obstacle colour and back within the
		// frame budgets given here.
		Until(() => gold.renderer.material.color.Equals(GlobalVars.col_obstacle), 16);
		Until(() => gold.renderer.material.color.Equals(Color.yellow), 16);
		Until(() => !LevelManager.scoreMode);
		// Score mode lasts between 5 and 5.05 seconds, which is within three frames of five
		// seconds.
		Assert.InRange(Time.time - began, 5f, 5.05f);
		Assert.Equal("Obstacle", gold.tag);
		Assert.Equal(GlobalVars.col_obstacle, gold.renderer.material.color);
	}

	[Fact]
	public void ThreePowerBlocksInOrderRaiseStiltsThatBreakFromAhead() {
		Mod(30, (5, "0,$,0"), (6, "0,$,0"), (7, "0,$,0"), (14, "0,1,0"));
		Until(() => GlobalVars.onStilts);
		Host.Run(2);
		// With two power cubes left under him, the runner stands at three BLOCK_SPACE high.
		Assert.Equal(2, LevelManager.myPowerCubes.Count);
		Assert.Equal(3 * GlobalVars.BLOCK_SPACE, Runner.y, 3);
		Assert.Same(GlobalVars.stiltsSheet, Player.drawPlane.renderer.material.mainTexture);
		Assert.Equal(LevelManager.animations["Stilts"], Player.frames);
		Assert.Equal(0.2f, LevelManager.myPowerCubes[0].GetComponent<StiltsBlock>().drawPlane.renderer.material.mainTextureOffset.y);
		Assert.Equal(new[] { GlobalVars.stiltsBottomSheet, GlobalVars.stiltsMiddleSheet }, LevelManager.myPowerCubes.Select(c => c.GetComponent<StiltsBlock>().drawPlane.renderer.material.mainTexture));
		// The obstacle at row 14 takes one cube. The runner then settles at two BLOCK_SPACE, and
		// the remaining cube sits one BLOCK_SPACE high.
		Until(() => LevelManager.myPowerCubes.Count == 1);
		Until(() => Runner.y < 2.5f * GlobalVars.BLOCK_SPACE);
		Assert.Equal(2 * GlobalVars.BLOCK_SPACE, Runner.y, 3);
		Assert.Equal(GlobalVars.BLOCK_SPACE, LevelManager.myPowerCubes[0].transform.position.y, 3);
		Start(4);
		Assert.Equal(LevelManager.animations["Walk"], Player.frames);
	}

	[Fact]
	public void ATunnelBlockBecomesTheRunnerAndLocksHisLane() {
		Mod(30, (8, "0,!,0"), (9, "0,!,0"), (10, "0,!,0"), (11, "0,!,0"));
		Until(() => LevelManager.inTunnel);
		Assert.True(Near(new Vector3(GlobalVars.BLOCK_SPACE, GlobalVars.BLOCK_SPACE, 8 * GlobalVars.BLOCK_SPACE), Runner));
		// From row 11, while still in the tunnel, pressing A leaves the lane at 1.
		Until(() => Row >= 11);
		Key(KeyCode.A);
		Assert.Equal(1, Lane);
		Until(() => !LevelManager.inTunnel);
		Key(KeyCode.A);
		Assert.Equal(0, Lane);
	}

	[Fact]
	public void SpriteSheetsStepThroughTheWalkFrames() {
		Mod(30);
		Assert.Equal(LevelManager.animations["Walk"], Player.frames);
		Material screen = GameObject.Find("Disp Screen").renderer.material;
		var runnerOffsets = new HashSet<float>();
		var screenOffsets = new HashSet<float>();
		for (int i = 0; i < 50; i++) {
			Host.Frame();
			runnerOffsets.Add(Player.drawPlane.renderer.material.mainTextureOffset.x);
			screenOffsets.Add(screen.mainTextureOffset.x);
		}
		// The walk sheet shows ten frames at offsets 0, 0.1 up to 0.9, and all of them appear
		// within 50 frames.
		Assert.Equal(Enumerable.Range(0, 10).Select(i => i * 0.1f), runnerOffsets.OrderBy(x => x), new FloatNear());
		Assert.True(screenOffsets.SetEquals(runnerOffsets));
		Assert.Same(GlobalVars.runSheet, screen.mainTexture);
	}

	class FloatNear : IEqualityComparer<float> {
		public bool Equals(float a, float b) {
			return System.Math.Abs(a - b) < 1e-5;
		}

		/// <summary>
		/// Every float gets the same hash, so values within 1e-5 of each other are never told apart
		/// by hash before Equals compares them.
		/// </summary>
		public int GetHashCode(float x) {
			return 0;
		}
	}
}
