using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in and the game keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the example's scenes as a player does; a test may write its own mod level, which is put
/// back after it.
/// </summary>
public abstract class Play : IDisposable {
	static readonly string modPath = Path.Combine(Application.dataPath, "Section Pieces", "mod.txt");
	static readonly string shippedMod = File.ReadAllText(modPath);

	static Play() {
		Scenes.Register();
	}

	public void Dispose() {
		File.WriteAllText(modPath, shippedMod);
	}

	/// <summary>Writes a clear mod level of that many rows with the given rows set, and starts it.</summary>
	protected static void Mod(int rows, params (int row, string cells)[] set) {
		string[] lines = Enumerable.Repeat("0,0,0", rows).ToArray();
		foreach (var (row, cells) in set) {
			lines[row] = cells;
		}
		File.WriteAllText(modPath, string.Join("\n", lines));
		Start(4);
	}

	/// <summary>Loads the level and runs it through the countdown.</summary>
	protected static void Start(int level) {
		GlobalVars.Current_Level = level;
		Host.Load("Level");
		Host.Frame();
		Until(() => LevelManager.movieIsOver);
	}

	protected static void Until(Func<bool> done, int frames = 3000) {
		for (int i = 0; i < frames && !done(); i++) {
			Host.Frame();
		}
		Assert.True(done(), "did not happen within " + frames + " frames");
	}

	protected static void Key(KeyCode key) {
		Host.Hold(key);
		Host.Frame();
	}

	protected static void Click(string name) {
		Host.Click(GameObject.Find(name));
		Host.Frame();
	}

	protected static void Button(string text) {
		Assert.Contains("[" + text + "]", Host.Drawn);
		Host.Click(text);
		Host.Frame();
	}

	protected static Vector3 Runner {
		get { return LevelManager.player.transform.position; }
	}

	protected static int Lane {
		get { return (int)Math.Round(Runner.x / GlobalVars.BLOCK_SPACE); }
	}

	protected static float Row {
		get { return Runner.z / GlobalVars.BLOCK_SPACE; }
	}
}
