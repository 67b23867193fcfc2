// A plain stand-in for the Unity engine: the base of every engine object.
// Destroy takes effect at the end of the frame; from then on the object compares equal to null.
namespace UnityEngine {
	public class Object {
		static int lastId;
		internal readonly int id = ++lastId;
		internal bool dying;
		internal bool destroyed;
		public string name;

		public static void Destroy(Object obj) {
			if (obj is object && !obj.dying) {
				obj.dying = true;
				Host.doomed.Add(obj);
			}
		}

		public static bool operator ==(Object a, Object b) {
			bool aNull = a is null || a.destroyed;
			bool bNull = b is null || b.destroyed;
			if (aNull || bNull) {
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return other is Object o && this == o;
		}

		public override int GetHashCode() {
			return id;
		}
	}
}
