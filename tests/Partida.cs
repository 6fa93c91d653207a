using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

// The scripts and the stand-in keep static state: the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// A start of the program: the example's interpreter over a save folder, with the scripts' static
/// fields as a new process has them.
/// </summary>
public sealed class Partida : IDisposable {

	static Dictionary<FieldInfo, object> iniciales;
	public readonly string Carpeta;
	public Interprete Juego;

	public Partida (int semilla = 1) {
		Carpeta = Directory.CreateTempSubdirectory ("axel").FullName;
		Iniciar (semilla);
	}

	// The next start of the program, with the same save folder.
	public void Iniciar (int semilla = 1) {
		if (iniciales == null)
			iniciales = typeof (GameManager).Assembly.GetTypes ().SelectMany (t => t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where (f => !f.IsLiteral && !f.IsInitOnly).ToDictionary (f => f, f => f.GetValue (null));
		foreach (KeyValuePair<FieldInfo, object> campo in iniciales)
			campo.Key.SetValue (null, campo.Value);
		Juego = new Interprete (Carpeta, semilla);
		Juego.Tomar ();
	}

	// Runs the commands; gives all they printed.
	public string Correr (params string[] ordenes) {
		return string.Concat (ordenes.Select (Juego.Ejecutar));
	}

	// The show lines of the live objects with that name and that text.
	IEnumerable<string> Lineas (string nombre, string texto) {
		return Juego.Ejecutar ("show").Split ('\n').Where (l => l.StartsWith (nombre + " (") && l.Contains (texto));
	}

	// The show line of the first live object with that name (and that text), or null.
	public string Objeto (string nombre, string texto = "") {
		return Lineas (nombre, texto).FirstOrDefault ();
	}

	// How many live objects have that name.
	public int Cuantos (string nombre) {
		return Cuantos (nombre, "");
	}

	// How many live objects have that name and that text.
	public int Cuantos (string nombre, string texto) {
		return Lineas (nombre, texto).Count ();
	}

	// From the menu, a new game on the map, then levels 1 to n chosen in turn and left through the pause.
	public void ElegirHasta (int n) {
		Correr ("tap JuegoNuevo");
		for (int i = 1; i <= n; i++)
			Correr ("tap Nivel" + i, "click Si", "key p", "click Volver al Mapa");
	}

	// Plays on for about a second a round: five taps on Disparo, then four shots with the key.
	public string Pelear (int rondas) {
		string salida = "";
		for (int i = 0; i < rondas; i++)
			salida += Correr ("tap Disparo", "tap Disparo", "tap Disparo", "tap Disparo", "tap Disparo", "key right", "wait 0.2", "key right", "wait 0.2", "key right", "wait 0.2", "key right", "wait 0.2");
		return salida;
	}

	// Levels before n chosen in turn, then level n entered through its marker's "Si".
	public string Entrar (int n) {
		ElegirHasta (n - 1);
		return Correr ("tap Nivel" + n, "click Si");
	}

	// Runs a quarter of a second at a time, for up to 'segundos', until the object shows with that text.
	public string Esperar (string nombre, string texto = "", double segundos = 60) {
		for (double t = 0; t < segundos && Objeto (nombre, texto) == null; t += 0.25)
			Correr ("wait 0.25");
		return Objeto (nombre, texto);
	}

	public void Dispose () {
		Directory.Delete (Carpeta, true);
	}
}
