/*
 * Turns text commands into Motor frames and returns what those frames printed. The constructor
 * resets Motor, routes its output into one buffer, fixes the seed and screen size, registers the
 * scenes and opens the menu. Ejecutar parses a line, places the pointer or key and runs frames
 * through Correr, then appends the last frame's OnGUI lines. Tomar drains the buffer, so each call
 * returns only its own output.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The example's commands: tap, hold, click, key, wait, show, quit. After each command it gives the
/// scene changes and Debug lines in order, then what OnGUI drew in the last frame.
/// </summary>
public class Interprete {

	readonly StringBuilder salida = new StringBuilder ();
	bool salir;

	public bool Termino { get { return salir || Motor.Termino; } }

	public Interprete (string carpetaDatos, int semilla) {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Directory.CreateDirectory (carpetaDatos);
		Motor.Iniciar (carpetaDatos);
		// Set before Motor.Abrir so that the "[escena] menu" line Abrir prints lands in the
		// buffer.
		Motor.Salida = linea => salida.AppendLine (linea);
		// A fixed seed makes every run repeat the same random choices.
		UnityEngine.Random.seed = semilla;
		Screen.width = 800;
		Screen.height = 600;
		Escenas.Registrar ();
		Motor.Abrir ("menu");
	}

	// What was printed since the last call.
	public string Tomar () {
		string texto = salida.ToString ();
		salida.Clear ();
		return texto;
	}

	public string Ejecutar (string linea) {
		string[] partes = linea.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string orden = partes.Length > 0 ? partes [0] : "";
		string resto = linea.Trim ().Substring (orden.Length).Trim ();
		int cuantos = 1;
		double segundos;
		switch (orden) {
		case "":
			break;
		case "tap":
		case "hold":
			// hold takes its last word as the count: "hold Arriba 30" gives the name "Arriba".
			// With no space the name is empty and the count check fails, which prints the usage
			// line.
			string nombre = orden == "hold" ? resto.Substring (0, Math.Max (resto.LastIndexOf (' '), 0)) : resto;
			GameObject objeto = Motor.Objetos.FirstOrDefault (o => o.name == nombre);
			if (orden == "hold" && !int.TryParse (partes [partes.Length - 1], out cuantos))
				salida.AppendLine ("Uso: hold NOMBRE N");
			else if (objeto == null)
				salida.AppendLine ("No hay objeto: " + nombre);
			else {
				Motor.Apuntar (objeto.transform.position, false);
				// A tap is one pressed frame followed by one free frame; hold N presses for N
				// frames, at the object's world position.
				Correr (cuantos, 1, null);
			}
			break;
		case "click":
			// Only a button drawn in the last frame with exactly this text can be clicked.
			if (!Motor.Dibujado.Contains ("[Button] " + resto))
				salida.AppendLine ("No hay boton: " + resto);
			else {
				Motor.Clic (resto);
				Correr (0, 2, null);
			}
			break;
		case "key":
			if (partes.Length < 2 || !new [] { "w", "s", "right", "p" }.Contains (partes [1]) || partes.Length > 2 && !int.TryParse (partes [2], out cuantos))
				salida.AppendLine ("Uso: key w|s|right|p [N]");
			else
				Correr (cuantos, 0, partes [1]);
			break;
		case "wait":
			if (!double.TryParse (resto, NumberStyles.Float, CultureInfo.InvariantCulture, out segundos))
				salida.AppendLine ("Uso: wait SEGUNDOS");
			else
				Correr (0, (int)Math.Round (segundos * 60), null);
			break;
		case "show":
			foreach (GameObject o in Motor.Objetos)
				salida.AppendLine (Describir (o));
			// show runs no frame and adds no OnGUI lines.
			return Tomar ();
		case "quit":
			salir = true;
			return Tomar ();
		default:
			salida.AppendLine ("No entiendo: " + linea.Trim ());
			break;
		}
		foreach (string dibujo in Motor.Dibujado)
			salida.AppendLine (dibujo);
		return Tomar ();
	}

	// Runs frames: the first 'abajo' with the pointer down (or the key held), then 'libres' with nothing
	// pressed. A scene change ends the command after one frame of the new scene with nothing pressed.
	void Correr (int abajo, int libres, string tecla) {
		int cambios = 0;
		for (int i = 0; i < abajo + libres && !Motor.Termino; i++) {
			bool presiona = i < abajo;
			Motor.Apuntar (Input.mousePosition, presiona && tecla == null);
			// Only the first frame reports a newly pressed key.
			Motor.Pulsar (presiona ? tecla : null, i == 0);
			Motor.Cuadro ();
			// At most five scene changes restart the count, so scenes that keep switching cannot
			// hold a command forever; i = -1 becomes 0 after the loop step.
			if (Motor.CambioEscena && cambios++ < 5) {
				abajo = 0;
				libres = 1;
				i = -1;
			}
		}
		Motor.Apuntar (Input.mousePosition, false);
		Motor.Pulsar (null, false);
	}

	static string Describir (GameObject o) {
		StringBuilder linea = new StringBuilder (o.name + " " + o.transform.position + " tag=" + o.tag);
		SpriteRenderer dibujo = o.GetComponent<SpriteRenderer> ();
		TextMesh texto = o.GetComponent<TextMesh> ();
		Animator animacion = o.GetComponent<Animator> ();
		AudioSource sonido = o.GetComponent<AudioSource> ();
		if (dibujo != null && dibujo.sprite != null)
			linea.Append (" sprite=" + dibujo.sprite.name);
		if (texto != null && texto.text != null)
			linea.Append (" text=\"" + texto.text + "\"");
		if (animacion != null && animacion.Activos ().Length > 0)
			linea.Append (" anim=" + string.Join (",", animacion.Activos ()));
		if (sonido != null && sonido.isPlaying)
			linea.Append (" audio");
		return linea.ToString ();
	}
}
