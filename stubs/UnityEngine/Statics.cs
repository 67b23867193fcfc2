// A plain stand-in for the Unity engine: time, input, screen, application and the immediate GUI,
// all fed and read by the host (Host.cs).
using System;

namespace UnityEngine {
	public static class Time {
		public static float deltaTime {
			get { return (float)Host.FrameTime; }
		}

		public static float time {
			get { return (float)Host.time; }
		}
	}

	public enum KeyCode { A, D, LeftArrow, RightArrow, Space, Escape }

	public static class Input {
		public static bool GetKey(KeyCode key) {
			return Host.keys.Contains(key);
		}

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && Host.mouseDown;
		}
	}

	public static class Screen {
		public static int width {
			get { return 1024; }
		}

		public static int height {
			get { return 768; }
		}
	}

	public static class Application {
		/// <summary>
		/// The folder beside the built game that holds its data.
		/// </summary>
		public static string dataPath {
			get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); }
		}

		/// <summary>
		/// At the end of the frame every object goes and the scene registered under that name is built.
		/// </summary>
		public static void LoadLevel(string name) {
			Host.nextScene = name;
		}

		public static void Quit() {
			Host.QuitCalled = true;
		}
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	/// <summary>
	/// Keeps what it drew this frame for the host to read; buttons stand in brackets.
	/// </summary>
	public static class GUI {
		public static bool Button(Rect position, string text) {
			Host.Drawn.Add("[" + text + "]");
			return Host.clickedButton == text;
		}

		public static void Label(Rect position, string text, GUIStyle style) {
			Host.Drawn.Add(text);
		}

		public static string TextArea(Rect position, string text, GUIStyle style) {
			Host.Drawn.Add(text);
			return text;
		}
	}
}
