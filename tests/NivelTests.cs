/*
 * Drives levels one to nine through one Partida per test. Each test feeds input commands to Correr
 * and reads scene objects back as text lines with Objeto, Cuantos and Esperar. Three static
 * helpers parse numbers out of that text: the timer label, a health bar's sprite index and an
 * object's y coordinate. Some tests go around the commands and use Motor and the game's components
 * directly, either to spawn prefabs at fixed spots or to fake a finger on a touch button. The
 * order in every test is the same: enter the level, act, advance time with a wait, then assert.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Levels one to nine: playing, winning, levels six and nine, and the level pieces.
public class NivelTests {

	[Fact]
	public void Axel_se_mueve_dispara_y_los_enemigos_pelean () {
		using (Partida p = new Partida ()) {
			// Level one's timer starts at 120, and the text returned by Entrar already shows it.
			Assert.Contains ("[Label] Tiempo: 120", p.Entrar (1));
			// One step is 0.05, so holding w for 30 puts Axel at y 1.5. A single tap on Abajo then
			// takes him one step down, to 1.45.
			p.Correr ("key w 30");
			Assert.StartsWith ("Axel (-6, 1.5)", p.Objeto ("Axel"));
			Assert.NotNull (p.Objeto ("Poder(Clone)"));
			p.Correr ("tap Abajo");
			Assert.StartsWith ("Axel (-6, 1.45)", p.Objeto ("Axel"));
			// Holding s for 29 steps of 0.05 takes Axel from 1.45 down to exactly 0, and the right
			// key fires an ordinary Flama.
			p.Correr ("key s 29", "key right");
			Assert.StartsWith ("Axel (-6, 0)", p.Objeto ("Axel"));
			Assert.NotNull (p.Objeto ("Flama(Clone)"));
			// Holding Cargada long enough yields the charged FlamaC, and the text from that
			// command carries the timer's log line.
			Assert.Contains ("[Log] tiempo 80", p.Correr ("hold Cargada 81"));
			Assert.NotNull (p.Objeto ("FlamaC(Clone)"));
			// Waits up to 3 for an Enemigo clone whose line shows anim=Muerto.
			Assert.NotNull (p.Esperar ("Enemigo(Clone)", "anim=Muerto", 3));
			// Two successive one-second waits must lower the label by exactly one, so the timer
			// ticks in step with the wait command.
			int tiempo = Tiempo (p.Correr ("wait 1"));
			Assert.Equal (tiempo - 1, Tiempo (p.Correr ("wait 1")));
			// By now the score has left zero and Axel's bar has left its full vidaAxel9 sprite, so
			// enemies were both killed and hit back.
			Assert.DoesNotContain ("\"Score: 0\"", p.Objeto ("Puntaje"));
			Assert.DoesNotContain ("vidaAxel9", p.Objeto ("VidaAxel"));
		}
	}

	static int Tiempo (string salida) {
		// If no timer label is present, the match captures nothing and int.Parse throws, failing
		// the test.
		return int.Parse (Regex.Match (salida, @"\[Label\] Tiempo: (\d+)").Groups [1].Value);
	}

	// The health that a bar's sprite shows: sprite n is health n + 1.
	static int Vida (string barra) {
		// Worked example: "sprite=vidaAxel9" captures 9, which gives health 10. The lazy \w+?
		// still captures every trailing digit, because (\d+) must reach the end of the line.
		return int.Parse (Regex.Match (barra, @"sprite=vida\w+?(\d+)$").Groups [1].Value) + 1;
	}

	static float Y (string linea) {
		// Takes the number after the comma in a line such as "Axel (-6, 1.45)", including a minus
		// sign. InvariantCulture keeps the dot as the decimal point on any machine locale.
		return float.Parse (Regex.Match (linea, @", (-?[\d.]+)\)").Groups [1].Value, System.Globalization.CultureInfo.InvariantCulture);
	}

	[Fact]
	public void La_tecla_da_cuatro_flamas_y_el_boton_cinco_antes_de_esperar () {
		using (Partida p = new Partida ()) {
			// After a one-second wait, six presses of the right key leave four Flama clones. Seven
			// taps of Disparo then add five more, for nine.
			p.Entrar (1);
			p.Correr ("wait 1");
			for (int i = 0; i < 6; i++)
				p.Correr ("key right");
			Assert.Equal (4, p.Cuantos ("Flama(Clone)"));
			for (int i = 0; i < 7; i++)
				p.Correr ("tap Disparo");
			Assert.Equal (9, p.Cuantos ("Flama(Clone)"));
		}
	}

	[Fact]
	public void Al_acabar_el_tiempo_la_piedra_transforma_a_Axel_y_abre_el_siguiente_nivel () {
		using (Partida p = new Partida ()) {
			p.Entrar (1);
			p.Correr ("wait 0.1");
			// The first dialogue is already up a tenth of a second into the level.
			Assert.NotNull (p.Objeto ("DialogoUno(Clone)"));
			// Fights one unit at a time until the timer reads 3 or less, so the second dialogue
			// can be awaited near the end of the level.
			int tiempo;
			do
				tiempo = Tiempo (p.Pelear (1));
			while (tiempo > 3);
			Assert.NotNull (p.Esperar ("DialogoDos(Clone)", "", 6));
			// Once the timer reaches 0, enemies and their powers are gone and a Piedra clone is
			// left for Axel to reach.
			Assert.Contains ("[Label] Tiempo: 0", p.Pelear (3));
			Assert.Null (p.Objeto ("Enemigo(Clone)"));
			Assert.Null (p.Objeto ("Poder(Clone)"));
			Assert.NotNull (p.Objeto ("Piedra(Clone)"));
			// Walking up into the stone transforms Axel and shows the Continuar button.
			string transformado = p.Correr ("key w 40");
			Assert.Contains ("[Button] Continuar", transformado);
			Assert.Contains ("Transforma", p.Objeto ("Axel"));
			// The level score is read before Continuar so it can be compared with puntajeGlobal
			// once the map is reached.
			float puntaje = GameManager.puntaje;
			Assert.Contains ("[escena] Mapa", p.Correr ("click Continuar"));
			Assert.Equal (puntaje, GameManager.puntajeGlobal);
			// DesbloDos is gone once level one is won. Replaying level one and leaving through the
			// pause menu keeps it gone, and DesbloTres stays.
			Assert.Null (p.Objeto ("DesbloDos"));
			p.Correr ("tap Nivel1", "click Si", "key p", "click Volver al Mapa");
			Assert.Null (p.Objeto ("DesbloDos"));
			Assert.NotNull (p.Objeto ("DesbloTres"));
			// A new game over that save locks level two again.
			p.Correr ("tap Guardar", "click Continuar");
			// Iniciar starts over; choosing JuegoNuevo must show DesbloDos again, because the save
			// holds no progress.
			p.Iniciar ();
			Assert.Contains ("[escena] Mapa", p.Correr ("tap JuegoNuevo", "click Continuar"));
			Assert.NotNull (p.Objeto ("DesbloDos"));
		}
	}

	[Fact]
	public void Al_ganar_el_nivel_ocho_Axel_se_queda_ganando () {
		using (Partida p = new Partida ()) {
			p.Entrar (8);
			// Pelear 125 runs past level eight's timer to 0. Axel shows Gano, and still shows it
			// one second later.
			Assert.Contains ("[Label] Tiempo: 0", p.Pelear (125));
			Assert.Contains ("Gano", p.Objeto ("Axel"));
			p.Correr ("wait 1");
			Assert.Contains ("Gano", p.Objeto ("Axel"));
		}
	}

	[Fact]
	public void En_el_nivel_seis_la_piedra_sale_con_vida_siete_y_da_flamas_rojas () {
		using (Partida p = new Partida ()) {
			p.Entrar (6);
			// Waits up to 20 for the stone tagged piedraSeis. By then, reading health as sprite
			// plus one, Axel or the tree is at 7 or below.
			Assert.NotNull (p.Esperar ("Piedra(Clone)", "tag=piedraSeis", 20));
			Assert.True (Vida (p.Objeto ("VidaAxel")) <= 7 || Vida (p.Objeto ("VidaArbol")) <= 7);
			// After Axel walks up to the stone, a Disparo tap fires a FlamaRoja tagged flamaGrande
			// instead of the ordinary flame.
			p.Correr ("key w 40", "tap Disparo");
			Assert.NotNull (p.Objeto ("FlamaRoja(Clone)", "tag=flamaGrande"));
			p.Correr ("key s 40");
			Assert.NotNull (p.Esperar ("Tortuga(Clone)", "", 10));
			p.Pelear (120);
			// Winning level six and going back to the map removes DesbloSiete.
			Assert.Contains ("[escena] Mapa", p.Correr ("click Continuar"));
			Assert.Null (p.Objeto ("DesbloSiete"));
		}
	}

	[Fact]
	public void El_nivel_nueve_dura_140_y_su_spawn_sube_y_baja () {
		using (Partida p = new Partida ()) {
			// Level nine's timer starts at 140, not 120.
			Assert.Contains ("[Label] Tiempo: 140", p.Entrar (9));
			float[] y = new float[4];
			// The waits sample SpawnMovil's y at 1, 3, 4.5 and 5.5 seconds: first above 1.9 then
			// lower, later below -2.5 then higher again.
			double[] esperas = { 1, 2, 1.5, 1 };
			for (int i = 0; i < 4; i++) {
				p.Correr ("wait " + esperas [i]);
				y [i] = Y (p.Objeto ("SpawnMovil"));
			}
			Assert.True (y [0] > 1.9f && y [1] < y [0], "sube hasta Tope y baja");
			Assert.True (y [2] < -2.5f && y [3] > y [2], "baja hasta Suelo y sube");
			// At least one line of the full scene dump must be an Enemigo clone whose y is not 0,
			// so enemies come from the moving spawn's height.
			Assert.Contains (p.Juego.Ejecutar ("show").Split ('\n'), l => l.StartsWith ("Enemigo(Clone)") && Y (l) != 0);
			// Both the keyboard pause and the touch pause restart the level with its timer back at
			// 140.
			foreach (string pausa in new [] { "key p", "tap PausaTouch" }) {
				p.Correr (pausa);
				Assert.Contains ("[Label] Tiempo: 140", p.Correr ("click Reiniciar Partida"));
			}
		}
	}

	[Fact]
	public void En_el_nivel_dos_las_nubes_tiran_bolas_rosas () {
		using (Partida p = new Partida ()) {
			p.Entrar (2);
			// Within 10 a BolaRosa tagged poderEne appears, and a Nube clone tagged Enemigo is on
			// the scene.
			Assert.NotNull (p.Esperar ("BolaRosa(Clone)", "tag=poderEne", 10));
			Assert.NotNull (p.Objeto ("Nube(Clone)", "tag=Enemigo"));
		}
	}

	// A finger that slides off a touch button while still down lets go of it.
	[Fact]
	public void El_dedo_que_sale_del_boton_lo_suelta () {
		using (Partida p = new Partida ()) {
			p.Entrar (1);
			// Although the finger stays down off the button, Axel moves only one 0.05 step. Abajo
			// brings him back to 0, and Disparo fires a single flame.
			Deslizar ("Arriba");
			Assert.StartsWith ("Axel (-6, 0.05)", p.Objeto ("Axel"));
			Deslizar ("Abajo");
			Assert.StartsWith ("Axel (-6, 0)", p.Objeto ("Axel"));
			Deslizar ("Disparo");
			Assert.Equal (1, p.Cuantos ("Flama(Clone)"));
		}
	}

	// The pointer goes down on the button for a frame, then slides off it and stays down half a second.
	static void Deslizar (string boton) {
		// Only the first Cuadro sees the pointer on the button, because Apuntar moves it to (0,
		// -2) after every frame. The release then happens where the pointer already is.
		Motor.Apuntar (Motor.Objetos.First (o => o.name == boton).transform.position, true);
		for (int i = 0; i < 31; i++) {
			Motor.Cuadro ();
			Motor.Apuntar (new Vector3 (0, -2, 0), true);
		}
		Motor.Apuntar (Input.mousePosition, false);
		Motor.Cuadro ();
	}

	// Each cloud and each turtle counts its own hits: four flames on one and three on another kill neither.
	[Fact]
	public void Cada_nube_y_cada_tortuga_lleva_sus_golpes () {
		using (Partida p = new Partida ()) {
			p.Entrar (2);
			// The prefabs are taken from the scene's own components, so clones can be placed at
			// chosen spots without waiting for the spawners.
			GameObject[] escena = Motor.Objetos.ToArray ();
			SpawnEnemigos spawn = escena.First (o => o.name == "Spawn").GetComponent<SpawnEnemigos> ();
			Transform flama = escena.First (o => o.name == "Axel").GetComponent<ControlAxel> ().flamaAxelPrefab;
			Transform nube = escena.First (o => o.name == "Nubes").GetComponent<SpawnEnemy> ().EnemigoPrefab;
			foreach (Transform enemigo in new [] { nube, spawn.TortugaPrefab }) {
				string nombre = enemigo.gameObject.name + "(Clone)";
				// Two of the same enemy stand at x 0 and x 3, both at height 3, where Flamas drops
				// its flames.
				Object.Instantiate (enemigo, new Vector3 (0, 3, 0), new Quaternion ());
				Object.Instantiate (enemigo, new Vector3 (3, 3, 0), new Quaternion ());
				Flamas (flama, 0, 4);
				Flamas (flama, 3, 3);
				p.Correr ("wait 0.1");
				// Four flames on the first enemy and three on the second kill neither of them.
				Assert.Null (p.Objeto (nombre, "Muerto"));
				// Four more flames on the second enemy bring it to seven, and exactly one enemy is
				// dead, so hits are counted per enemy.
				Flamas (flama, 3, 4);
				p.Correr ("wait 0.1");
				Assert.Equal (1, p.Cuantos (nombre, "Muerto"));
			}
		}
	}

	static void Flamas (Transform flama, float x, int cuantas) {
		// Stacks the given number of flame clones at (x, 3) in the same frame.
		for (int i = 0; i < cuantas; i++)
			Object.Instantiate (flama, new Vector3 (x, 3, 0), new Quaternion ());
	}

	// The mine, the village and the castle follow the tree's health (5 and 1) and the win.
	[Theory]
	[InlineData (4, "Mina", null, "vidaMina0", "vidaMina1")]
	[InlineData (5, "Aldea", "vidaAldea0", "vidaAldea1", "vidaAldea2")]
	[InlineData (7, "Castillo", "vidaCastillo0", "vidaCastillo1", "vidaCastillo2")]
	public void El_lugar_del_nivel_cambia_con_el_arbol_y_al_ganar (int nivel, string lugar, string conCinco, string conUno, string alGanar) {
		using (Partida p = new Partida ()) {
			// Entering the level and walking up, the test waits a quarter second at a time until
			// the tree's bar reads 5, then 1. Each time it checks the place's sprite, skipping the
			// check where the expected value is null.
			p.Entrar (nivel);
			p.Correr ("key w 40");
			foreach (int vida in new [] { 5, 1 }) {
				while (Vida (p.Objeto ("VidaArbol")) > vida)
					p.Correr ("wait 0.25");
				string esperado = vida == 5 ? conCinco : conUno;
				if (esperado != null)
					Assert.EndsWith ("sprite=" + esperado, p.Objeto (lugar));
			}
			// A restart clears the tree's damage. Pelear 122 then runs the level to a win, and the
			// " audio" part the line may carry is removed before the sprite is compared.
			p.Correr ("key p", "click Reiniciar Partida");
			p.Pelear (122);
			p.Correr ("key w 40");
			Assert.EndsWith ("sprite=" + alGanar, p.Objeto (lugar).Replace (" audio", ""));
		}
	}
}
