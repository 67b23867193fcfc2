// A plain stand-in for the Unity engine: an object of the scene and the components it holds.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum PrimitiveType { Cube, Plane }

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public GameObject gameObject {
			get { return this; }
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}

		public Rigidbody rigidbody {
			get { return GetComponent<Rigidbody>(); }
		}

		public Collider collider {
			get { return GetComponent<Collider>(); }
		}

		public Light light {
			get { return GetComponent<Light>(); }
		}

		/// <summary>
		/// A Cube has a BoxCollider of size (1,1,1) and a Renderer; a Plane has a Renderer alone.
		/// </summary>
		public static GameObject CreatePrimitive(PrimitiveType type) {
			GameObject go = new GameObject(type.ToString());
			// Only a Cube gets a collider here, unlike Unity, where CreatePrimitive also gives a
			// Plane a MeshCollider.
			if (type == PrimitiveType.Cube) {
				go.AddComponent<BoxCollider>();
			}
			go.AddComponent<Renderer>();
			return go;
		}

		public static GameObject Find(string name) {
			return Host.objects.Find(o => o.name == name);
		}

		/// <summary>
		/// A tag that no object carries gives null here, even a tag that was never defined, where
		/// Unity throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) {
			return Host.objects.Find(o => o.tag == tag);
		}

		public Component AddComponent(string className) {
			return AddComponent(Host.FindType(className));
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			if (c is MonoBehaviour script) {
				Host.scripts.Add(script);
			}
			return c;
		}

		public T GetComponent<T>() where T : Component {
			return (T)components.Find(c => c is T);
		}

		public Component GetComponent(string className) {
			return components.Find(c => c.GetType().Name == className);
		}
	}
}
