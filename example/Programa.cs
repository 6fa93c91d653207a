using System;
using System.IO;

/// <summary>
/// Starts the game in the scene "menu" and reads one command a line, typed or piped.
/// Options: --datos FOLDER (where datos.dat is kept), --semilla N (random seed).
/// </summary>
public static class Programa {

	public static int Main (string[] args) {
		string datos = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "Axel");
		int semilla = Environment.TickCount;
		for (int i = 0; i < args.Length; i += 2) {
			if (i + 1 < args.Length && args [i] == "--datos")
				datos = args [i + 1];
			else if (i + 1 < args.Length && args [i] == "--semilla" && int.TryParse (args [i + 1], out semilla)) {
			} else {
				Console.Error.WriteLine ("Uso: example [--datos CARPETA] [--semilla N]");
				return 2;
			}
		}
		Interprete juego = new Interprete (datos, semilla);
		Console.Write (juego.Tomar ());
		string linea;
		while (!juego.Termino && (linea = Console.ReadLine ()) != null)
			Console.Write (juego.Ejecutar (linea));
		return 0;
	}
}
