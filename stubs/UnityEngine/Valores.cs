// Plain stand-in of the Unity engine (not Unity itself): the value types the scripts use.
using System;
using System.Globalization;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }
		public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}
		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}
		public static Vector3 operator * (Vector3 a, float f) {
			return new Vector3 (a.x * f, a.y * f, a.z * f);
		}
		/// <summary>
		/// Only x and y are printed, to at most two decimals, while Unity's Vector3.ToString also
		/// prints z.
		/// </summary>
		public override string ToString () {
			// Rounded, and without a sign on zero.
			return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", Math.Round (x, 2) + 0, Math.Round (y, 2) + 0);
		}
	}

	public struct Quaternion {
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public enum TouchPhase { Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
	}
}
