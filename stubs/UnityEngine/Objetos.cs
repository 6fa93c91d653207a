// Plain stand-in of the Unity engine (not Unity itself): objects, components and scripts.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;

		public static void Destroy (Object obj) {
			Destroy (obj, 0f);
		}

		/// <summary>
		/// The object goes at the end of the first frame at or after now + t; the earliest request wins.
		/// </summary>
		public static void Destroy (Object obj, float t) {
			if (obj is GameObject)
				Motor.PedirDestruccion ((GameObject)obj, t);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			return Motor.Copiar (original, position, rotation);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> componentes = new List<Component> ();
		internal bool destruido;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			Motor.objetos.Add (this);
		}

		public T AddComponent<T> () where T : Component, new() {
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type componentType) {
			Component c = (Component)Activator.CreateInstance (componentType);
			c.gameObject = this;
			componentes.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : class {
			foreach (Component c in componentes) {
				if (c is T)
					return c as T;
			}
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool iniciado;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }

		public T GetComponent<T> () where T : class {
			return gameObject.GetComponent<T> ();
		}

		// A copy made by Instantiate gets its own state where a field holds more than a value.
		internal virtual void AlCopiar () {
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {

		public void Invoke (string methodName, float time) {
			Motor.Programar (this, methodName, time, 0);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Motor.Programar (this, methodName, time, repeatRate);
		}

		public void CancelInvoke () {
			Motor.llamadas.RemoveAll (l => l.script == this);
		}
	}

	public class Transform : Component {
		public Quaternion rotation;
		internal Vector3 local;
		internal Transform padre;
		internal List<Transform> hijos = new List<Transform> ();

		/// <summary>
		/// World position; a child keeps its offset from its parent.
		/// </summary>
		public Vector3 position {
			get { return padre == null ? local : padre.position + local; }
			set { local = padre == null ? value : value - padre.position; }
		}

		public Transform parent {
			get { return padre; }
			set {
				Vector3 donde = position;
				if (padre != null)
					padre.hijos.Remove (this);
				padre = value;
				if (padre != null)
					padre.hijos.Add (this);
				position = donde;
			}
		}

		public Transform FindChild (string name) {
			return hijos.Find (h => h.gameObject.name == name);
		}

		public void Translate (Vector3 translation) {
			local = local + translation;
		}
	}
}
