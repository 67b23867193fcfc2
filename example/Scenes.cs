/*
 * Registers a builder for each scene name that Host.Load or Application.LoadLevel can ask for.
 * Each builder runs after Load has cleared the old objects, and makes a main camera plus named
 * cubes, planes and empty objects with the game's scripts attached. "Level" and "Test Scene" share
 * one builder, so both give the same scene.
 */
using UnityEngine;

/// <summary>
/// The scenes that the scripts load, built in code on the engine stand-in.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Must run before any Host.Load, because Load looks the name up in this table and throws for a
	/// name that was never registered.
	/// </summary>
	public static void Register() {
		Host.Register("Start Screen", StartScreen);
		Host.Register("Level Select", LevelSelect);
		Host.Register("Level", Level);
		Host.Register("Test Scene", Level);
	}

	static GameObject Camera(float x, float y, float z) {
		GameObject camera = new GameObject("Main Camera");
		// Camera.mainCamera finds this camera by this tag, taking the first object that carries
		// it.
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(x, y, z);
		camera.AddComponent<Camera>();
		return camera;
	}

	static GameObject Shape(PrimitiveType type, string name, float x, float y, float z) {
		GameObject go = GameObject.CreatePrimitive(type);
		go.name = name;
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static void StartScreen() {
		Camera(0, 1, -10).AddComponent<StartScreen>();
	}

	static void LevelSelect() {
		Camera(0, 1, -10);
		Shape(PrimitiveType.Cube, "Level One", -6, 2, 0).AddComponent<LevelOnePreview>();
		Shape(PrimitiveType.Cube, "Level Two", -2, 2, 0).AddComponent<LevelTwoPreview>();
		Shape(PrimitiveType.Cube, "Level Three", 2, 2, 0).AddComponent<LevelThreePreview>();
		Shape(PrimitiveType.Cube, "Level Mod", 6, 2, 0).AddComponent<LevelModPreview>();
		// Both boards get the same CreditsButton script. The tests click each one by its object
		// name and expect a different splash texture on the Credits plane.
		Shape(PrimitiveType.Cube, "HTP Button", -3, -2, 0).AddComponent<CreditsButton>();
		Shape(PrimitiveType.Cube, "Credits Button", 3, -2, 0).AddComponent<CreditsButton>();
		// The credits test expects the camera to glide to (36, -7, -26), six units in front of
		// this plane at z = -20.
		Shape(PrimitiveType.Plane, "Credits", 36, -7, -20);
	}

	static void Level() {
		// The camera and the sandbag both sit at x = BLOCK_SPACE, which Program.Describe would
		// print as lane 1.
		GameObject camera = Camera(GlobalVars.BLOCK_SPACE, 5, -3);
		camera.AddComponent<AudioSource>();
		camera.AddComponent<LevelManager>();
		Shape(PrimitiveType.Plane, "Disp Screen", -4, 3, 0).AddComponent<DispScreen>();
		new GameObject("Curtain Left").AddComponent<CurtainLeft>();
		new GameObject("Curtain Right").AddComponent<CurtainRight>();
		GameObject top = new GameObject("Curtain Top");
		// The order of components matters little here, since Host sends Start only on the next
		// Frame, when all of them exist. The audio shortcut still returns the first AudioSource on
		// the object.
		top.AddComponent<AudioSource>();
		top.AddComponent<CurtainTop>();
		GameObject sandbag = new GameObject("Sandbag");
		sandbag.transform.position = new Vector3(GlobalVars.BLOCK_SPACE, 12, 0);
		sandbag.AddComponent<AudioSource>();
		sandbag.AddComponent<Sandbag>();
		new GameObject("Film Reel").AddComponent<FilmReel>();
	}
}
