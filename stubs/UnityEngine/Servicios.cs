// Plain stand-in of the Unity engine (not Unity itself): time, input, screen, GUI and the application.
namespace UnityEngine {

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Motor.tiempo; } }
		public static float timeScale = 1;
	}

	public static class Random {
		internal static System.Random generador = new System.Random ();

		public static int seed {
			set { generador = new System.Random (value); }
		}

		// The maximum is excluded.
		public static int Range (int min, int max) {
			return max > min ? generador.Next (min, max) : min;
		}

		public static float Range (float min, float max) {
			return min + (float)generador.NextDouble () * (max - min);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Motor.Salida ("[Log] " + message);
		}

		public static void LogError (object message) {
			Motor.Salida ("[Error] " + message);
		}
	}

	public static class Input {
		static readonly Touch[] sinToques = new Touch[0];

		// The example uses the pointer; there are never touches.
		public static Touch[] touches { get { return sinToques; } }
		public static Vector3 mousePosition { get { return Motor.puntero; } }

		public static bool GetMouseButton (int button) {
			return button == 0 && Motor.punteroAbajo;
		}

		public static bool GetKey (string name) {
			return Motor.tecla == name;
		}

		// Only in the frame in which the key goes down.
		public static bool GetKeyDown (string name) {
			return Motor.tecla == name && Motor.teclaNueva;
		}
	}

	public static class Screen {
		public static int width, height;
		public static bool showCursor;
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Application {
		public static string persistentDataPath { get; internal set; }

		// The last call in a frame wins; the scene changes at the end of the frame.
		public static void LoadLevel (string name) {
			if (Motor.Escenas.ContainsKey (name))
				Motor.escenaPedida = name;
			else
				Debug.LogError ("Escena desconocida: " + name);
		}

		public static void Quit () {
			if (!Motor.Termino)
				Motor.Salida ("[Quit]");
			Motor.Termino = true;
		}
	}

	/// <summary>
	/// Records what each frame draws; Button is true in the frame in which the example clicks its text.
	/// </summary>
	public static class GUI {
		public static GUISkin skin = new GUISkin ();

		public static void Box (Rect position, string text) {
			Motor.Dibujado.Add ("[Box] " + text);
		}

		public static void Box (Rect position, string text, GUIStyle style) {
			Box (position, text);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Motor.Dibujado.Add ("[Label] " + text);
		}

		public static bool Button (Rect position, string text) {
			Motor.Dibujado.Add ("[Button] " + text);
			if (Motor.clic != text)
				return false;
			Motor.clic = null;
			return true;
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			return Button (position, text);
		}
	}
}
