/*
 * Registers one builder per scene name in Motor.Escenas, and each builder creates that scene's
 * GameObjects when Motor.Abrir calls it. Every object goes through Objeto, which names, tags and
 * places it, and Script then attaches a behaviour and fills its public Animator, Font and GUIStyle
 * fields by reflection. Enemies, shots and images are built like scene objects and then handed to
 * Prefab, which takes them and their children out of Motor's live list, so they exist only as
 * templates for Instantiate. Creation order matters, because Motor sends Awake, Start and Update
 * in the order objects were made.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds each scene's objects in code, as the game's scenes hold them. Sprites, fonts and sounds are
/// blank named placeholders. Field: x from -10 to 10, y from -5 to 5; the player's line is y = 0.
/// </summary>
public static class Escenas {

	/// <summary>
	/// One Font, shared by every Font field that Script fills.
	/// </summary>
	static readonly Font letra = new Font ("letra");

	/// <summary>
	/// The keys are the exact names Motor.Abrir looks up, and the dictionary is case sensitive, so
	/// "menu" and "fin" stay lower case while the others start with a capital.
	/// </summary>
	public static void Registrar () {
		Motor.Escenas ["menu"] = Menu;
		Motor.Escenas ["Mapa"] = Mapa;
		Motor.Escenas ["Creditos"] = Creditos;
		Motor.Escenas ["GameOver"] = GameOver;
		Motor.Escenas ["fin"] = Fin;
		for (int n = 1; n <= 10; n++) {
			// A copy is taken on each pass because the lambda captures a variable: with n itself,
			// every entry would run after the loop with n = 11, and Nivel(11) would build the
			// king's level for all ten names.
			int nivel = n;
			Motor.Escenas ["Nivel" + n] = () => Nivel (nivel);
		}
	}

	static void Menu () {
		Camara ();
		Boton<JuegoNuevo> ("JuegoNuevo", 0, 2);
		Boton<btnContinuar> ("Continuar", 0, 0.5f);
		Boton<BtnCreditos> ("Creditos", 0, -1);
		Boton<Salir> ("Salir", 0, -2.5f);
		Boton<btnGuardar> ("Cargar", 8, 4, true).tag = "Cargar";
	}

	static void Mapa () {
		Camara ();
		// marcadores[n] belongs to level n + 1; candados has only nine entries because level 1 has
		// no lock, so candados[n - 1] also belongs to level n + 1.
		Type[] marcadores = { typeof (Nivel1), typeof (Nivel2), typeof (Nivel3), typeof (Nivel4), typeof (Nivel5), typeof (Nivel6), typeof (Nivel7), typeof (Nivel8), typeof (Nivel9), typeof (Nivel10) };
		Type[] candados = { typeof (DesbloDos), typeof (DesbloTres), typeof (DesbloCuatro), typeof (DesbloCinco), typeof (DesbloSeis), typeof (DesbloSiete), typeof (DesbloOcho), typeof (DesbloNueve), typeof (DesbloDiez) };
		for (int n = 0; n < 10; n++) {
			// Two rows of five, four units apart: n = 0 gives (-8, 2), n = 4 gives (8, 2), n = 5
			// gives (-8, -1) and n = 9 gives (8, -1).
			float x = -8 + n % 5 * 4, y = n < 5 ? 2 : -1;
			GameObject marcador = Objeto ("Nivel" + (n + 1), x, y);
			marcador.AddComponent<BoxCollider2D> ();
			marcador.AddComponent<AudioSource> ();
			Script (marcador, marcadores [n]);
			// The lock sits on its marker's spot and is named after its type, so level 2's lock is
			// "DesbloDos".
			if (n > 0)
				Script (Objeto (candados [n - 1].Name, x, y), candados [n - 1]);
		}
		Boton<btnGuardar> ("Guardar", 8, -4, true);
		Boton<RegresarPrincipal> ("Regresar", -8, -4);
	}

	static void Creditos () {
		Camara ();
		Boton<BtnReturn> ("Regresar", 0, -4);
	}

	static void Fin () {
		Camara ();
		Boton<continuarFinal> ("Continuar", 0, 0);
		Boton<Skip> ("Skip", 6, -4);
	}

	static void GameOver () {
		Camara ();
		Administrador ();
		GameObject imagen = Objeto ("Imagen", 0, 1);
		Hijo (imagen, "SpawnImagen", 0, 1);
		SpawnImagen s = Script<SpawnImagen> (imagen);
		// Each of the ten pictures is its own prefab, built by Imagen as a sprite named like its
		// object.
		s.GameOverUnoPrefab = Imagen ("GameOverUno");
		s.GameOverDosPrefab = Imagen ("GameOverDos");
		s.GameOverTresPrefab = Imagen ("GameOverTres");
		s.GameOverCuatroPrefab = Imagen ("GameOverCuatro");
		s.GameOverCincoPrefab = Imagen ("GameOverCinco");
		s.GameOverSeisPrefab = Imagen ("GameOverSeis");
		s.GameOverSietePrefab = Imagen ("GameOverSiete");
		s.GameOverOchoPrefab = Imagen ("GameOverOcho");
		s.GameOverNuevePrefab = Imagen ("GameOverNueve");
		s.GameOverDiezPrefab = Imagen ("GameOverDiez");
		Boton<btnReintentar> ("Reintentar", -3, -3);
		Boton<btnMapa> ("Mapa", 3, -3);
		Objeto ("Vida1", -1, -1.5f);
		Script<VidasIntentos> (Objeto ("Vida2", 0, -1.5f));
		Script<vidasIntentosD> (Objeto ("Vida3", 1, -1.5f));
	}

	// Levels one to nine defend the tree, level ten is the king's; the spawners come before Axel.
	static void Nivel (int n) {
		Camara ();
		Administrador ();
		// Registrar only passes 1 to 10, so every value but 10 builds the forest.
		if (n < 10)
			Bosque (n);
		else
			Reino ();
		Jugador (n);
		GameObject vida = Objeto ("VidaAxel", -6, 4.5f);
		vida.AddComponent<SpriteRenderer> ();
		// Eleven sprites, named vidaAxel0 to vidaAxel10.
		Script<ControlVidaAxel> (vida).vidaAxel = Sprites ("vidaAxel", 11);
		GameObject tiempo = Objeto ("Tiempo", 0, 4.5f);
		tiempo.AddComponent<AudioSource> ();
		Script<TiempoJuego> (tiempo);
		GameObject puntaje = Objeto ("Puntaje", 4, 4.5f);
		puntaje.AddComponent<TextMesh> ();
		Script<VerPuntaje> (puntaje);
		Script<Pause> (Objeto ("Pausa", 0, 3.5f));
		Boton<PauseTouch> ("PausaTouch", 2, -4.5f, true).AddComponent<AudioSource> ();
		Boton<BtnArriba> ("Arriba", -8, -4.5f);
		Boton<BtnAbajo> ("Abajo", -6.5f, -4.5f);
		Boton<BtnDisparo> ("Disparo", 6.5f, -4.5f, true);
		Boton<FlamaCargada> ("Cargada", 8, -4.5f, true);
		// A 1 by 12 box at x = -10 that spans y from -6 to 6, which covers the whole field height.
		Caja (Objeto ("Destructor", -10, 0, "Destructor"), 1, 12);
	}

	/// <summary>
	/// Builds what all forest levels share, then the extras that only levels 2, 4, 5, 7 and 9 add.
	/// </summary>
	static void Bosque (int n) {
		GameObject arbol = Objeto ("Arbol", -8, 0, "arbol");
		arbol.AddComponent<BoxCollider2D> ();
		Script<Arbol> (arbol);
		GameObject vidaArbol = Objeto ("VidaArbol", -8, 4.5f);
		vidaArbol.AddComponent<SpriteRenderer> ();
		Script<ControlVidaArbol> (vidaArbol).vidaArbol = Sprites ("vidaArbol", 11);
		GameObject spawn = Objeto ("Spawn", 8, 0);
		Hijo (spawn, "SpawnEnemigo", 8, 0);
		Hijo (spawn, "SpawnDialogos", 0, 2);
		Hijo (spawn, "SpawnEnemigoTortuga", 8, 0);
		SpawnEnemigos enemigos = Script<SpawnEnemigos> (spawn);
		enemigos.EnemigoPrefab = Enemigo ();
		// The tortoise is built like a scene object so that its spawn child and horn prefab can be
		// attached, and only then is it handed to Prefab, which takes both the tortoise and its
		// child out of the live list.
		GameObject tortuga = Objeto ("Tortuga", 0, 0, "Enemigo");
		tortuga.AddComponent<BoxCollider2D> ();
		Hijo (tortuga, "SpawnPoder", -0.6f, 0);
		Script<EnemigoTortuga> (tortuga).CuernoPrefab = Proyectil<AtaqueEne> ("Cuerno", "poderEne");
		enemigos.TortugaPrefab = Prefab (tortuga);
		enemigos.DialogoUnoPrefab = Prefab (Script<Dialogos> (Objeto ("DialogoUno", 0, 0)).gameObject);
		enemigos.DialogoDosPrefab = Prefab (Script<Dialogos> (Objeto ("DialogoDos", 0, 0)).gameObject);
		if (n == 2) {
			GameObject nubes = Objeto ("Nubes", 8, 2);
			Hijo (nubes, "SpawnEnemigo", 8, 2);
			GameObject nube = Objeto ("Nube", 0, 0, "Enemigo");
			nube.AddComponent<BoxCollider2D> ();
			nube.AddComponent<SpriteRenderer> ();
			Hijo (nube, "SpawnPoder", -0.6f, 0);
			EnemigoNube enemigoNube = Script<EnemigoNube> (nube);
			enemigoNube.enemigoNube = Sprites ("enemigoNube", 3);
			enemigoNube.BolaRosaPrefab = Proyectil<BolaRosa> ("BolaRosa", "poderEne");
			Script<SpawnEnemy> (nubes).EnemigoPrefab = Prefab (nube);
		} else if (n == 4) {
			GameObject mina = Objeto ("Mina", -8, 2.5f);
			mina.AddComponent<SpriteRenderer> ();
			Script<Mina> (mina).vidaMina = Sprites ("vidaMina", 2);
		} else if (n == 5) {
			GameObject aldea = Objeto ("Aldea", -8, 2.5f);
			aldea.AddComponent<SpriteRenderer> ();
			Script<ControlAldea> (aldea).vidaAldea = Sprites ("vidaAldea", 3);
		} else if (n == 7) {
			GameObject castillo = Objeto ("Castillo", -8, 2.5f);
			castillo.AddComponent<SpriteRenderer> ();
			castillo.AddComponent<AudioSource> ();
			ControlCastillo control = Script<ControlCastillo> (castillo);
			control.vidaArbol = Sprites ("vidaCastillo", 3);
			control.ganeAudio = new AudioClip ("gane");
		} else if (n == 9) {
			// Level 9 adds a spawner at the right edge with its own enemy prefab, and two tagged 1
			// by 1 boxes above and below it at x = 9.5.
			GameObject movil = Objeto ("SpawnMovil", 9.5f, 0);
			movil.AddComponent<BoxCollider2D> ();
			Hijo (movil, "SpawnEnemigo9", 9.5f, 0);
			Script<SpawnEnemy9> (movil).EnemigoPrefab = Enemigo ();
			Script<MovSapwnEne> (movil);
			Caja (Objeto ("Tope", 9.5f, 4, "Tope"));
			Caja (Objeto ("Suelo", 9.5f, -4, "Suelo"));
		}
	}

	// The king between its walls, its bar, the enemy spawner and the Tumba that gives the stone.
	static void Reino () {
		GameObject rey = Objeto ("Rey", 6, 0);
		Caja (rey, 2, 2);
		Hijo (rey, "SpawnPoder", 4.8f, 0);
		Hijo (rey, "SpawnBalaAmarillaDos", 4.8f, -0.5f);
		Hijo (rey, "SpawnBola", 4.8f, 0.5f);
		Rey control = Script<Rey> (rey);
		control.TorpedoNormalPrefab = Proyectil<AtaqueEne> ("TorpedoNormal", "poderEne");
		// Built by hand rather than with Proyectil because it needs a child spawn point and three
		// bullet prefabs set before Prefab. Motor.Copiar copies those fields into every clone, and
		// the bullets lie outside the torpedo's hierarchy, so every clone points at the same
		// bullet prefabs.
		GameObject torpedo = Objeto ("TorpedoRojo", 0, 0, "poderEne");
		Caja (torpedo, 0.5f, 0.5f);
		Hijo (torpedo, "SpawnBalas", 0, 0);
		TorpedoRojo rojo = Script<TorpedoRojo> (torpedo);
		rojo.balaDerechoPrefab = Proyectil<BalaRojaDerecho> ("BalaRojaDerecho", "BalaRoja");
		rojo.balaArribaPrefab = Proyectil<BalaRojaArriba> ("BalaRojaArriba", "BalaRoja");
		rojo.balaAbajoPrefab = Proyectil<BalaRojaAbajo> ("BalaRojaAbajo", "BalaRoja");
		control.TorpedoRojoPrefab = Prefab (torpedo);
		control.BalaUnoMetralletaPrefab = Proyectil<BalaAmarilla> ("BalaUno", "BalaAmarilla");
		control.BalaDosMetralletaPrefab = Proyectil<BalaAmarilla> ("BalaDos", "BalaAmarilla");
		control.BalaTresMetralletaPrefab = Proyectil<BalaAmarilla> ("BalaTres", "BalaAmarilla");
		control.BalaCuatroMetralletaPrefab = Proyectil<BalaAmarillaDos> ("BalaCuatro", "BalaAmarilla");
		control.BalaCincoMetralletaPrefab = Proyectil<BalaAmarillaDos> ("BalaCinco", "BalaAmarilla");
		control.BalaSeisMetralletaPrefab = Proyectil<BalaAmarillaDos> ("BalaSeis", "BalaAmarilla");
		control.BolaReyPrefab = Proyectil<BolaAmarilla> ("BolaRey", "BolaRey");
		// Tope and Suelo are 10 wide around x = 5, so they reach from x = 0 to 10 at y = 3.5 and
		// -3.5; ParedAtras closes the area at x = 9.5 and Limite at x = 1.
		Caja (Objeto ("Tope", 5, 3.5f, "Tope"), 10, 1);
		Caja (Objeto ("Suelo", 5, -3.5f, "Suelo"), 10, 1);
		Caja (Objeto ("ParedAtras", 9.5f, 0, "ParedAtras"), 1, 10);
		Caja (Objeto ("Limite", 1, 0, "Limite"), 1, 10);
		GameObject vidaRey = Objeto ("VidaRey", 6, 4.5f);
		vidaRey.AddComponent<SpriteRenderer> ();
		Script<ControlVidaRey> (vidaRey).vidaRey = Sprites ("vidaRey", 16);
		GameObject spawn = Objeto ("Spawn", 8, 0);
		Hijo (spawn, "SpawnEnemigo", 8, 0);
		Script<SpawnEnemy> (spawn).EnemigoPrefab = Enemigo ();
		GameObject tumba = Objeto ("Tumba", -2, 0);
		tumba.AddComponent<BoxCollider2D> ();
		Hijo (tumba, "SpawnPiedraA", -6, 2.5f);
		Script<SacaPiedra> (tumba).PiedraAnimasPrefab = Proyectil<muerePiedra> ("PiedraAnimas", "PiedraAnimas", 1);
	}

	// Axel with the spawn points of its shots and stone, and their prefabs.
	static void Jugador (int n) {
		GameObject axel = Objeto ("Axel", -6, 0, "Player");
		axel.AddComponent<BoxCollider2D> ();
		axel.AddComponent<AudioSource> ();
		Hijo (axel, "SpawnFlama", -5, 0);
		Hijo (axel, "SpawnPiedra", -6, 2);
		// Level 6 uses a different Axel script, with a red flame and a stone tagged piedraSeis;
		// every other level gets the charged flame FlamaC.
		if (n == 6) {
			ControlAxelLvlSeis control = Script<ControlAxelLvlSeis> (axel);
			control.flamaAxelPrefab = Proyectil<Flama> ("Flama", "flama");
			control.flamaAxelRojoPrefab = Proyectil<Flama> ("FlamaRoja", "flamaGrande");
			control.piedraPrefab = Proyectil<Piedra> ("Piedra", "piedraSeis", 1);
		} else {
			ControlAxel control = Script<ControlAxel> (axel);
			control.flamaAxelPrefab = Proyectil<Flama> ("Flama", "flama");
			control.flamaGAxelPrefab = Proyectil<Flama> ("FlamaC", "flamaC");
			control.piedraPrefab = Proyectil<Piedra> ("Piedra", "Piedra", 1);
		}
	}

	static Transform Enemigo () {
		GameObject enemigo = Objeto ("Enemigo", 0, 0, "Enemigo");
		enemigo.AddComponent<BoxCollider2D> ();
		Hijo (enemigo, "SapwnPoder", -0.6f, 0);
		Script<Enemigo> (enemigo).PoderEnemigoPrefab = Proyectil<AtaqueEne> ("Poder", "poderEne");
		return Prefab (enemigo);
	}

	// A prefab of a shot, flame or stone: a box collider and its script.
	static Transform Proyectil<T> (string nombre, string tag, float lado = 0.5f) where T : MonoBehaviour {
		GameObject o = Objeto (nombre, 0, 0, tag);
		// A square box with lado on each side: 0.5 by default, 1 for stones.
		Caja (o, lado, lado);
		Script<T> (o);
		return Prefab (o);
	}

	/// <summary>
	/// Every builder goes through here, so every object starts at z = 0, with "Untagged" as the
	/// default tag.
	/// </summary>
	static GameObject Objeto (string nombre, float x, float y, string tag = "Untagged") {
		GameObject o = new GameObject (nombre);
		o.tag = tag;
		o.transform.position = new Vector3 (x, y, 0);
		return o;
	}

	static GameObject Hijo (GameObject padre, string nombre, float x, float y) {
		// Objeto sets x and y as a world position before the parent is assigned.
		GameObject o = Objeto (nombre, x, y);
		o.transform.parent = padre.transform;
		return o;
	}

	static void Caja (GameObject o, float ancho = 1, float alto = 1) {
		// Sizes default to 1 by 1.
		o.AddComponent<BoxCollider2D> ().size = new Vector2 (ancho, alto);
	}

	// Adds a script; its Animator, Font and GUIStyle fields get the object's Animator, the font and a style.
	static Component Script (GameObject o, Type tipo) {
		Component script = o.AddComponent (tipo);
		// Type.GetFields() returns only public fields, so private Animator, Font or GUIStyle
		// fields stay unset.
		foreach (System.Reflection.FieldInfo campo in tipo.GetFields ()) {
			if (campo.FieldType == typeof (Animator))
				campo.SetValue (script, o.GetComponent<Animator> () ?? o.AddComponent<Animator> ());
			else if (campo.FieldType == typeof (Font))
				campo.SetValue (script, letra);
			else if (campo.FieldType == typeof (GUIStyle))
				campo.SetValue (script, new GUIStyle ());
		}
		return script;
	}

	static T Script<T> (GameObject o) where T : MonoBehaviour {
		return (T)Script (o, typeof (T));
	}

	/// <summary>
	/// circulo chooses a CircleCollider2D over a box. The object is returned instead of the script
	/// so that callers can tag it or add components.
	/// </summary>
	static GameObject Boton<T> (string nombre, float x, float y, bool circulo = false) where T : MonoBehaviour {
		GameObject o = Objeto (nombre, x, y);
		if (circulo)
			o.AddComponent<CircleCollider2D> ();
		else
			o.AddComponent<BoxCollider2D> ();
		Script<T> (o);
		return o;
	}

	static void Camara () {
		// Built first in each scene; Motor.Abrir makes the first object that has a Camera into
		// Camera.main.
		GameObject camara = Objeto ("Main Camera", 0, 0);
		camara.AddComponent<Camera> ();
		// The AudioSource starts playing as soon as the scene is built.
		camara.AddComponent<AudioSource> ().Play ();
	}

	static void Administrador () {
		GameObject administrador = Objeto ("GameManager", 0, 4.5f);
		administrador.AddComponent<TextMesh> ();
		Script<GameManager> (administrador);
	}

	static Sprite[] Sprites (string nombre, int cuantos) {
		// Names count from 0: Sprites("vidaMina", 2) gives vidaMina0 and vidaMina1.
		return Enumerable.Range (0, cuantos).Select (i => new Sprite (nombre + i)).ToArray ();
	}

	// A prefab: kept out of the scene until Instantiate copies it.
	static Transform Prefab (GameObject o) {
		Motor.Prefab (o);
		return o.transform;
	}

	static Transform Imagen (string nombre) {
		GameObject o = Objeto (nombre, 0, 0);
		o.AddComponent<SpriteRenderer> ().sprite = new Sprite (nombre);
		return Prefab (o);
	}
}
