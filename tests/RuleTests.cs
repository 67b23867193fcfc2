/*
 * Each test writes or picks a level, starts it through Play's helpers, steps frames until a
 * condition holds, and then checks LevelManager and GlobalVars state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the jobs rest on.
/// </summary>
public class RuleTests : Play {
	[Fact]
	public void LevelFilesSkipCommentAndBlankLinesAndReadOnlyACellsFirstCharacter() {
		// With rows 0 and 3 skipped as comments and row 11 blank, row 5 becomes the fourth level
		// row, hence z = 3 * BLOCK_SPACE; "12" counts as '1', "0x" as '0'.
		Mod(12, (0, "// a comment line"), (3, "2,2,2 / a row with a slash is a comment too"), (5, "12,0x,0"), (11, ""));
		var obstacles = LevelManager.AllCubes.Where(c => c.tag == "Obstacle").ToList();
		Assert.Single(obstacles);
		Vector3 at = obstacles[0].transform.position;
		Assert.Equal(new[] { 0f, GlobalVars.BLOCK_SPACE, 3 * GlobalVars.BLOCK_SPACE }, new[] { at.x, at.y, at.z });
	}

	[Fact]
	public void ALaneMoveIsRefusedBesideABlockAndAtTheEdges() {
		Mod(30, (10, "1,0,0"));
		// Wait until the row 10 block sits beside the runner, so the first left move is refused.
		Until(() => !LevelManager.LeftFree);
		Key(KeyCode.A);
		Assert.Equal(1, Lane);
		Until(() => LevelManager.LeftFree);
		Key(KeyCode.A);
		Assert.Equal(0, Lane);
		Host.Frame();
		Key(KeyCode.A);
		Assert.Equal(0, Lane);
		Key(KeyCode.D);
		Host.Frame();
		Key(KeyCode.D);
		Host.Frame();
		Key(KeyCode.D);
		Assert.Equal(2, Lane);
	}

	[Fact]
	public void APowerBlockHitOutOfOrderClearsTheSequence() {
		// The runner never leaves lane 1, so it meets the row 5 and row 11 blocks but passes the
		// lane 0 block between them.
		Mod(30, (5, "0,$,0"), (8, "$,0,0"), (11, "0,$,0"));
		Until(() => GlobalVars.PBlock1Hit);
		Until(() => !GlobalVars.PBlock1Hit);
		Assert.Equal(0u, GlobalVars.currentPowerSeq);
		Assert.False(GlobalVars.PBlock2Hit);
		Assert.False(GlobalVars.onStilts);
		Assert.Empty(LevelManager.myPowerCubes);
	}

	[Fact]
	public void ABestScoreIsReplacedOnlyByALowerOne() {
		GlobalVars.Level_Two_Score = 10;
		Start(2);
		Until(() => Host.Drawn.Contains("[Main Menu]"));
		// The finished run scores above the stored 10, so the lower stored best must stay.
		Assert.True(LevelManager.final_score - LevelManager.scoreBlocksHit > 10);
		Assert.Equal(10, GlobalVars.Level_Two_Score);
	}
}
