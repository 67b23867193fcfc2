// A plain stand-in for the Unity engine: the frame loop, the messages it sends the scripts, trigger
// overlaps, and the entry through which the host (example/ and tests/) builds scenes and plays.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {
	public static class Host {
		public const double FrameTime = 1 / 60.0;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal static readonly List<Object> doomed = new List<Object>();
		static List<(Collider, Collider)> touching = new List<(Collider, Collider)>();
		internal static double time;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static bool mouseDown;
		internal static string clickedButton;
		internal static string nextScene;
		static GameObject pointed;

		/// <summary>The scene loaded last.</summary>
		public static string Scene { get; private set; }

		/// <summary>What the GUI drew in the last frame: texts, and buttons in brackets.</summary>
		public static readonly List<string> Drawn = new List<string>();

		public static bool QuitCalled { get; internal set; }

		/// <summary>The objects of the scene.</summary>
		public static IReadOnlyList<GameObject> Objects {
			get { return objects; }
		}

		public static void Register(string name, Action build) {
			scenes[name] = build;
		}

		/// <summary>
		/// Every object goes and the scene registered under that name is built; statics keep their values.
		/// </summary>
		public static void Load(string name) {
			objects.ForEach(MarkDestroyed);
			objects.Clear();
			scripts.Clear();
			touching.Clear();
			doomed.Clear();
			pointed = null;
			Scene = name;
			scenes[name]();
		}

		/// <summary>Holds the key through the next frame.</summary>
		public static void Hold(KeyCode key) {
			keys.Add(key);
		}

		/// <summary>Clicks the GUI button of that text in the next frame.</summary>
		public static void Click(string button) {
			clickedButton = button;
		}

		/// <summary>Points at the object from now on and presses the mouse button in the next frame.</summary>
		public static void Click(GameObject target) {
			pointed = target;
			mouseDown = true;
		}

		public static void Run(int frames) {
			for (int i = 0; i < frames; i++) {
				Frame();
			}
		}

		public static void Frame() {
			for (int i = 0; i < scripts.Count; i++) {
				if (!scripts[i].started && Alive(scripts[i])) {
					scripts[i].started = true;
					Send(scripts[i], "Start");
				}
			}
			Triggers();
			if (pointed != null) {
				SendAll(pointed, "OnMouseOver");
			}
			foreach (MonoBehaviour script in scripts.ToArray()) {
				Send(script, "Update");
			}
			Drawn.Clear();
			foreach (MonoBehaviour script in scripts.ToArray()) {
				Send(script, "OnGUI");
			}
			keys.Clear();
			mouseDown = false;
			clickedButton = null;
			foreach (Object obj in doomed.ToArray()) {
				Remove(obj);
			}
			doomed.Clear();
			if (nextScene != null) {
				string name = nextScene;
				nextScene = null;
				Load(name);
			}
			time += FrameTime;
		}

		static void MarkDestroyed(GameObject go) {
			go.destroyed = true;
			go.components.ForEach(c => c.destroyed = true);
		}

		static void Remove(Object obj) {
			if (obj is GameObject go) {
				MarkDestroyed(go);
				objects.Remove(go);
				scripts.RemoveAll(s => s.destroyed);
			} else if (obj is Component c) {
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				if (c is MonoBehaviour script) {
					scripts.Remove(script);
				}
			}
		}

		static bool Alive(Component c) {
			return !c.dying && !c.destroyed && !c.gameObject.dying;
		}

		/// <summary>
		/// Pairs of boxes that overlap, where one is a trigger and one of the two objects has a
		/// Rigidbody, get OnTriggerEnter, OnTriggerStay while they overlap, and OnTriggerExit when they part.
		/// </summary>
		static void Triggers() {
			var boxes = objects.SelectMany(o => o.components.OfType<BoxCollider>())
				.Where(Alive).Select(c => (c, min: Corner(c, -1), max: Corner(c, 1)))
				.OrderBy(b => b.min.z).ToList();
			var now = new List<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++) {
				for (int j = i + 1; j < boxes.Count && boxes[j].min.z < boxes[i].max.z; j++) {
					var (a, aMin, aMax) = boxes[i];
					var (b, bMin, bMax) = boxes[j];
					if (aMin.x < bMax.x && bMin.x < aMax.x && aMin.y < bMax.y && bMin.y < aMax.y
						&& (a.isTrigger || b.isTrigger) && (a.rigidbody != null || b.rigidbody != null)) {
						now.Add(a.id < b.id ? (a, b) : (b, a));
					}
				}
			}
			now.Sort((p, q) => p.Item1.id != q.Item1.id ? p.Item1.id - q.Item1.id : p.Item2.id - q.Item2.id);
			var before = new HashSet<(Collider, Collider)>(touching);
			var after = new HashSet<(Collider, Collider)>(now);
			foreach (var (a, b) in touching.Where(p => !after.Contains(p)).ToList()) {
				Meet(a, b, "OnTriggerExit");
			}
			foreach (var (a, b) in now) {
				Meet(a, b, before.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter");
			}
			touching = now;
		}

		static Vector3 Corner(BoxCollider c, int side) {
			Vector3 s = c.transform.localScale;
			Vector3 half = new Vector3(Math.Abs(c.size.x * s.x), Math.Abs(c.size.y * s.y), Math.Abs(c.size.z * s.z)) * (0.5f * side);
			return c.transform.position + half;
		}

		static void Meet(Collider a, Collider b, string message) {
			if (Alive(a) && Alive(b)) {
				SendAll(a.gameObject, message, b);
				SendAll(b.gameObject, message, a);
			}
		}

		static void SendAll(GameObject go, string message, params object[] args) {
			foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToArray()) {
				Send(script, message, args);
			}
		}

		/// <summary>
		/// Calls the script's method of that name, private or public, if it has one and the script
		/// has started and is not destroyed.
		/// </summary>
		static void Send(MonoBehaviour script, string message, params object[] args) {
			if (!Alive(script) || !script.started) {
				return;
			}
			Type type = script.GetType();
			if (!methods.TryGetValue((type, message), out MethodInfo method)) {
				method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[(type, message)] = method;
			}
			try {
				method?.Invoke(script, method.GetParameters().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		/// <summary>
		/// The component type of that name, among the stand-in's and the game's types.
		/// </summary>
		internal static Type FindType(string name) {
			if (!types.TryGetValue(name, out Type type)) {
				type = AppDomain.CurrentDomain.GetAssemblies()
					.Where(a => a == typeof(Host).Assembly || a.GetReferencedAssemblies().Any(r => r.Name == "UnityEngine"))
					.SelectMany(a => a.GetTypes())
					.First(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
				types[name] = type;
			}
			return type;
		}
	}
}
