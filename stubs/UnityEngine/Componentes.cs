// Plain stand-in of the Unity engine (not Unity itself): the components and assets the scripts use.
// Sprites, fonts and sounds are blank placeholders with a name.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public abstract class Collider2D : Behaviour {
		// Half of the width and height of the collider's bounds.
		internal abstract Vector2 Medio ();

		public bool OverlapPoint (Vector2 point) {
			Vector3 c = transform.position;
			Vector2 m = Medio ();
			return enabled && point.x >= c.x - m.x && point.x <= c.x + m.x && point.y >= c.y - m.y && point.y <= c.y + m.y;
		}

		internal bool Solapa (Collider2D otro) {
			Vector3 a = transform.position, b = otro.transform.position;
			Vector2 ma = Medio (), mb = otro.Medio ();
			return System.Math.Abs (a.x - b.x) < ma.x + mb.x && System.Math.Abs (a.y - b.y) < ma.y + mb.y;
		}
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1, 1);

		internal override Vector2 Medio () {
			return new Vector2 (size.x / 2, size.y / 2);
		}
	}

	public class CircleCollider2D : Collider2D {
		public float radius = 0.5f;

		internal override Vector2 Medio () {
			return new Vector2 (radius, radius);
		}
	}

	public class Camera : Behaviour {
		public static Camera main { get; internal set; }

		// Screen units are world units here.
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return new Vector3 (position.x, position.y, 0);
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	public class Animator : Behaviour {
		Dictionary<string, bool> valores = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) {
			valores [name] = value;
		}

		// The bools that are true now, for the example's show.
		public string[] Activos () {
			return valores.Where (v => v.Value).Select (v => v.Key).ToArray ();
		}

		internal override void AlCopiar () {
			valores = new Dictionary<string, bool> (valores);
		}
	}

	public class SpriteRenderer : Behaviour {
		public Sprite sprite;
	}

	public class TextMesh : Component {
		public string text;
	}

	public class Sprite : Object {
		public Sprite (string name) {
			this.name = name;
		}
	}

	public class Font : Object {
		public Font (string name) {
			this.name = name;
		}
	}

	public class AudioClip : Object {
		public AudioClip (string name) {
			this.name = name;
		}
	}

	public class GUIStyle {
		public Font font;
	}

	public class GUISkin {
		public GUIStyle box = new GUIStyle ();
		public GUIStyle button = new GUIStyle ();
	}
}
