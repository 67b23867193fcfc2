// A plain stand-in for the Unity engine: components and the old shortcut properties to them.
// There is no physics, rendering or sound: bodies, renderers, lights and sources keep their settings.
using System;

namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public Renderer renderer {
			get { return gameObject.renderer; }
		}

		public AudioSource audio {
			get { return gameObject.audio; }
		}

		public Rigidbody rigidbody {
			get { return gameObject.rigidbody; }
		}

		public Collider collider {
			get { return gameObject.collider; }
		}

		public Light light {
			get { return gameObject.light; }
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(string className) {
			return gameObject.GetComponent(className);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	/// <summary>
	/// The base of the game's scripts; the host sends them their messages by name.
	/// </summary>
	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);
		// Euler angles are kept as set; they are not converted to or from the rotation.
		public Vector3 eulerAngles;

		public Quaternion localRotation {
			get { return rotation; }
			set { rotation = value; }
		}

		public Vector3 localEulerAngles {
			get { return eulerAngles; }
			set { eulerAngles = value; }
		}

		public void Translate(Vector3 translation) {
			position = position + translation;
		}

		public void Translate(float x, float y, float z) {
			Translate(new Vector3(x, y, z));
		}

		public void LookAt(Vector3 target) {
			Vector3 d = target - position;
			float yaw = (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI);
			float pitch = (float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI);
			eulerAngles = new Vector3(pitch, yaw, 0);
		}
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	public class BoxCollider : Collider {
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Rigidbody : Component {
		public bool useGravity = true;
		public bool isKinematic;

		// Motion is not simulated, so a torque moves nothing.
		public void AddRelativeTorque(Vector3 torque) {
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Material {
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public Vector2 mainTextureOffset;

		public void SetTextureScale(string propertyName, Vector2 scale) {
			if (propertyName == "_MainTex") {
				mainTextureScale = scale;
			}
		}

		public void SetTextureOffset(string propertyName, Vector2 offset) {
			if (propertyName == "_MainTex") {
				mainTextureOffset = offset;
			}
		}
	}

	public enum LightType { Point }

	public class Light : Behaviour {
		public LightType type;
		public Color color = Color.white;
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60f;

		/// <summary>
		/// The Camera on the object tagged "MainCamera".
		/// </summary>
		public static Camera mainCamera {
			get {
				GameObject go = GameObject.FindWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = clip != null;
		}

		// The delay, in samples, is not waited out.
		public void Play(ulong delay) {
			Play();
		}

		public void Stop() {
			isPlaying = false;
		}
	}
}
