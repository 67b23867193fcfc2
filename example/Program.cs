using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Opens the scene named by the argument ("Level Select" where none is given), then plays the commands
/// of standard input, one a line: "wait N" runs N frames, "key NAME" holds a key for one frame, "click
/// TEXT" clicks the GUI button of that text, or else the object of that name, for one frame. After each
/// it prints the scene, what the GUI drew (buttons in brackets) and, in a level, the runner's lane and row.
/// </summary>
public static class Program {
	public static void Main(string[] args) {
		Scenes.Register();
		Host.Load(args.Length > 0 ? args[0] : "Level Select");
		string line;
		while (!Host.QuitCalled && (line = Console.ReadLine()) != null) {
			string[] words = line.Trim().Split(' ', 2);
			if (words[0] == "wait") {
				Host.Run(int.Parse(words[1]));
			} else if (words[0] == "key") {
				Host.Hold(Enum.Parse<KeyCode>(words[1]));
				Host.Frame();
			} else if (words[0] == "click") {
				if (Host.Drawn.Contains("[" + words[1] + "]")) {
					Host.Click(words[1]);
				} else {
					Host.Click(GameObject.Find(words[1]));
				}
				Host.Frame();
			} else {
				continue;
			}
			Console.WriteLine(line.Trim() + ": " + Describe());
		}
	}

	static string Describe() {
		string gui = string.Join(" | ", Host.Drawn.Select(text => string.Join(" ", text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))));
		string said = Host.Scene + " | GUI: " + gui;
		if (LevelManager.player != null && Host.Scene != "Level Select" && Host.Scene != "Start Screen") {
			Vector3 at = LevelManager.player.transform.position;
			said += " | runner: lane " + Math.Round(at.x / GlobalVars.BLOCK_SPACE) + ", row " + Math.Round(at.z / GlobalVars.BLOCK_SPACE);
		}
		return said;
	}
}
