// Plain stand-in of the Unity engine (not Unity itself): the frame loop, scenes, script messages,
// triggers, Invoke, Destroy and Instantiate. The example builds the scenes and drives the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	internal class Llamada {
		public MonoBehaviour script;
		public string metodo;
		public double cuando;
		public float cada;
		public long orden;
	}

	public static class Motor {
		public static Action<string> Salida = Console.WriteLine;
		public static readonly Dictionary<string, Action> Escenas = new Dictionary<string, Action> ();
		// What OnGUI drew in the last frame.
		public static readonly List<string> Dibujado = new List<string> ();
		public static bool Termino;
		// The last frame ended with a scene change.
		public static bool CambioEscena;

		internal static List<GameObject> objetos = new List<GameObject> ();
		internal static List<Llamada> llamadas = new List<Llamada> ();
		internal static double tiempo;
		internal static string escenaPedida, clic, tecla;
		internal static bool teclaNueva, punteroAbajo;
		internal static Vector3 puntero;
		static Dictionary<GameObject, double> destrucciones = new Dictionary<GameObject, double> ();
		static HashSet<(Collider2D, Collider2D)> tocando = new HashSet<(Collider2D, Collider2D)> ();
		static readonly Dictionary<(Type, string), MethodInfo> mensajes = new Dictionary<(Type, string), MethodInfo> ();
		static long orden;
		const double margen = 1e-6;
		const BindingFlags todos = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		// Live objects of the scene, in creation order.
		public static IEnumerable<GameObject> Objetos { get { return objetos; } }

		// A new start: the first scene is opened after it.
		public static void Iniciar (string rutaDatos) {
			Escenas.Clear ();
			Dibujado.Clear ();
			tiempo = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Screen.showCursor = true;
			GUI.skin = new GUISkin ();
			Camera.main = null;
			escenaPedida = clic = tecla = null;
			teclaNueva = punteroAbajo = Termino = CambioEscena = false;
			Application.persistentDataPath = rutaDatos;
		}

		// Builds the scene at once, as at the end of a frame in which LoadLevel was called.
		public static void Abrir (string escena) {
			foreach (GameObject o in objetos)
				o.destruido = true;
			objetos.Clear ();
			llamadas.Clear ();
			destrucciones.Clear ();
			tocando.Clear ();
			Escenas [escena] ();
			Camera.main = objetos.Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null);
			CambioEscena = true;
			Salida ("[escena] " + escena);
			foreach (GameObject o in objetos.ToArray ())
				foreach (MonoBehaviour s in Scripts (o))
					Enviar (s, "Awake");
		}

		// Keeps an object and its children out of the scene, to be copied by Instantiate.
		public static void Prefab (GameObject o) {
			objetos.Remove (o);
			foreach (Transform h in o.transform.hijos)
				Prefab (h.gameObject);
		}

		public static void Apuntar (Vector3 donde, bool abajo) {
			puntero = donde;
			punteroAbajo = abajo;
		}

		public static void Pulsar (string teclaAbajo, bool nueva) {
			tecla = teclaAbajo;
			teclaNueva = nueva;
		}

		public static void Clic (string texto) {
			clic = texto;
		}

		public static void Cuadro () {
			CambioEscena = false;
			// In this stub every frame lasts exactly 1/60 s times timeScale, unlike Unity, where
			// deltaTime follows real frame time.
			Time.deltaTime = 1f / 60 * Time.timeScale;
			tiempo += Time.deltaTime;
			GameObject[] vivos = objetos.ToArray ();
			foreach (GameObject o in vivos) {
				foreach (MonoBehaviour s in Scripts (o)) {
					if (!s.iniciado && !o.destruido) {
						s.iniciado = true;
						Enviar (s, "Start");
					}
				}
			}
			foreach (GameObject o in vivos) {
				foreach (MonoBehaviour s in Scripts (o)) {
					if (!o.destruido)
						Enviar (s, "Update");
				}
			}
			Contactos ();
			Llamar ();
			Dibujado.Clear ();
			// OnGUI runs once per frame here, while Unity may call it several times a frame, once
			// for each GUI event.
			foreach (GameObject o in objetos.ToArray ()) {
				foreach (MonoBehaviour s in Scripts (o)) {
					if (s.iniciado && !o.destruido)
						Enviar (s, "OnGUI");
				}
			}
			clic = null;
			foreach (GameObject o in destrucciones.Where (d => d.Value <= tiempo + margen).Select (d => d.Key).ToList ())
				Quitar (o);
			if (escenaPedida != null) {
				string escena = escenaPedida;
				escenaPedida = null;
				Abrir (escena);
			}
		}

		static MonoBehaviour[] Scripts (GameObject o) {
			return o.componentes.OfType<MonoBehaviour> ().ToArray ();
		}

		// Messages are found by name, whatever their access; an exception is printed and the frame goes on.
		static void Enviar (MonoBehaviour s, string nombre, params object[] argumentos) {
			MethodInfo m;
			if (!mensajes.TryGetValue ((s.GetType (), nombre), out m)) {
				m = s.GetType ().GetMethod (nombre, todos);
				mensajes [(s.GetType (), nombre)] = m;
			}
			if (m == null)
				return;
			try {
				m.Invoke (s, BindingFlags.DoNotWrapExceptions, null, argumentos, null);
			} catch (Exception e) {
				Salida ("[Error] " + e.GetType ().Name + ": " + e.Message + " (" + s.GetType ().Name + "." + nombre + ")");
			}
		}

		// OnTriggerEnter2D for each pair of enabled colliders that overlap now and did not in the last frame.
		static void Contactos () {
			// Here any two enabled colliders trigger, whether or not either is a trigger or has a
			// Rigidbody2D, both of which Unity requires; no OnTriggerStay2D or OnTriggerExit2D is
			// sent.
			List<Collider2D> colliders = new List<Collider2D> ();
			foreach (GameObject o in objetos)
				colliders.AddRange (o.componentes.OfType<Collider2D> ().Where (c => c.enabled));
			HashSet<(Collider2D, Collider2D)> ahora = new HashSet<(Collider2D, Collider2D)> ();
			List<(Collider2D, Collider2D)> nuevos = new List<(Collider2D, Collider2D)> ();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					if (colliders [i].Solapa (colliders [j])) {
						ahora.Add ((colliders [i], colliders [j]));
						if (!tocando.Contains ((colliders [i], colliders [j])))
							nuevos.Add ((colliders [i], colliders [j]));
					}
				}
			}
			tocando = ahora;
			foreach ((Collider2D a, Collider2D b) in nuevos) {
				foreach (MonoBehaviour s in Scripts (a.gameObject))
					Enviar (s, "OnTriggerEnter2D", b);
				foreach (MonoBehaviour s in Scripts (b.gameObject))
					Enviar (s, "OnTriggerEnter2D", a);
			}
		}

		internal static void Programar (MonoBehaviour s, string metodo, float t, float cada) {
			llamadas.Add (new Llamada { script = s, metodo = metodo, cuando = tiempo + t, cada = cada, orden = orden++ });
		}

		// Due Invokes in order; game time stands still while timeScale is 0.
		static void Llamar () {
			foreach (Llamada l in llamadas.Where (l => l.cuando <= tiempo + margen).OrderBy (l => l.cuando).ThenBy (l => l.orden).ToList ()) {
				if (!llamadas.Contains (l))
					continue;
				if (l.cada > 0)
					l.cuando += l.cada;
				else
					llamadas.Remove (l);
				Enviar (l.script, l.metodo);
			}
		}

		internal static void PedirDestruccion (GameObject o, float t) {
			double antes;
			if (!destrucciones.TryGetValue (o, out antes) || tiempo + t < antes)
				destrucciones [o] = tiempo + t;
		}

		static void Quitar (GameObject o) {
			destrucciones.Remove (o);
			if (o.destruido)
				return;
			o.destruido = true;
			objetos.Remove (o);
			llamadas.RemoveAll (l => l.script.gameObject == o);
			if (o.transform.padre != null)
				o.transform.padre.hijos.Remove (o.transform);
			foreach (Transform h in o.transform.hijos.ToArray ())
				Quitar (h.gameObject);
		}

		// Instantiate: copies the object, its children and components; references inside the copied
		// hierarchy point at the copy's own, others stay. Awake runs at once.
		internal static Object Copiar (Object original, Vector3 donde, Quaternion giro) {
			GameObject fuente = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> mapa = new Dictionary<object, object> (ReferenceEqualityComparer.Instance);
			GameObject copia = Duplicar (fuente, null, mapa);
			copia.name = fuente.name + "(Clone)";
			foreach (KeyValuePair<object, object> par in mapa.ToArray ()) {
				if (par.Key is Component && !(par.Key is Transform))
					CopiarCampos ((Component)par.Key, (Component)par.Value, mapa);
			}
			copia.transform.position = donde;
			copia.transform.rotation = giro;
			foreach (MonoBehaviour s in mapa.Values.OfType<MonoBehaviour> ().ToArray ())
				Enviar (s, "Awake");
			return original is Transform ? (Object)copia.transform : copia;
		}

		static GameObject Duplicar (GameObject fuente, Transform padre, Dictionary<object, object> mapa) {
			GameObject g = new GameObject (fuente.name);
			g.tag = fuente.tag;
			g.transform.parent = padre;
			g.transform.local = fuente.transform.local;
			mapa [fuente] = g;
			mapa [fuente.transform] = g.transform;
			foreach (Component c in fuente.componentes)
				mapa [c] = g.AddComponent (c.GetType ());
			foreach (Transform h in fuente.transform.hijos)
				Duplicar (h.gameObject, g.transform, mapa);
			return g;
		}

		static void CopiarCampos (Component de, Component a, Dictionary<object, object> mapa) {
			for (Type t = de.GetType (); t != typeof (Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields (todos | BindingFlags.DeclaredOnly)) {
					object valor = f.GetValue (de);
					object propio;
					if (valor != null && mapa.TryGetValue (valor, out propio))
						valor = propio;
					f.SetValue (a, valor);
				}
			}
			a.AlCopiar ();
		}
	}
}
