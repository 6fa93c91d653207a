/*
 * Covers the pause menus, game over and the shrinking count of retries, all through Partida
 * commands. One test sets Arbol's static health and spawns enemy powers directly to force a loss
 * within a single frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Pause, game over and retries.
public class PausaTests {

	[Fact]
	public void La_pausa_congela_el_nivel_y_reanuda_reinicia_o_vuelve_al_mapa () {
		using (Partida p = new Partida ()) {
			p.Entrar (1);
			p.Correr ("wait 2");
			string pausa = p.Correr ("key p");
			Assert.Contains ("[Button] Reiniciar Partida", pausa);
			Assert.Contains ("[Button] Volver al Mapa", pausa);
			string antes = p.Juego.Ejecutar ("show");
			// While paused, three seconds pass with the timer stuck at 118 and the whole scene
			// dump unchanged. After Continuar, one second lowers it to 117.
			Assert.Contains ("[Label] Tiempo: 118", p.Correr ("wait 3"));
			Assert.Equal (antes, p.Juego.Ejecutar ("show"));
			p.Correr ("click Continuar");
			Assert.Contains ("[Label] Tiempo: 117", p.Correr ("wait 1"));
			string toque = p.Correr ("tap PausaTouch");
			Assert.Contains ("[Button] Reiniciar Partida", toque);
			// The touch pause offers a restart but not the way back to the map, and it also
			// freezes the timer.
			Assert.DoesNotContain ("Volver al Mapa", toque);
			Assert.Contains ("[Label] Tiempo: 117", p.Correr ("wait 2"));
			string reinicio = p.Correr ("click Reiniciar Partida");
			Assert.Contains ("[escena] Nivel1", reinicio);
			Assert.Contains ("[Label] Tiempo: 120", reinicio);
			// A restart brings back the timer, full health and a zero score.
			Assert.EndsWith ("sprite=vidaAxel9", p.Objeto ("VidaAxel"));
			Assert.EndsWith ("text=\"Score: 0\"", p.Objeto ("Puntaje"));
			p.Correr ("key p");
			Assert.Contains ("[escena] Mapa", p.Correr ("click Volver al Mapa"));
			// After leaving from a pause, timeScale is back at 1, the normal speed.
			Assert.Equal (1, Time.timeScale);
		}
	}

	// Without a save the progress is cleared when the last try goes; with one it is loaded again.
	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void Cada_derrota_gasta_un_intento_y_sin_intentos_vuelve_al_mapa (bool guardado) {
		using (Partida p = new Partida ()) {
			// Waiting 150 outlasts level one's 120 timer, so each wait ends in a loss. The life
			// icons go from two left to one left.
			p.ElegirHasta (1);
			if (guardado)
				p.Correr ("tap Guardar", "click Continuar");
			p.Correr ("tap Nivel1", "click Si");
			Assert.Contains ("[escena] GameOver", p.Correr ("wait 150"));
			Assert.Equal (1, p.Cuantos ("GameOverUno(Clone)"));
			Assert.Equal (new [] { true, true, false }, new [] { "Vida1", "Vida2", "Vida3" }.Select (v => p.Objeto (v) != null));
			string otra = p.Correr ("tap Reintentar");
			Assert.Contains ("[escena] Nivel1", otra);
			Assert.Contains ("[Label] Tiempo: 120", otra);
			Assert.Contains ("[escena] GameOver", p.Correr ("wait 150"));
			Assert.Equal (new [] { true, false, false }, new [] { "Vida1", "Vida2", "Vida3" }.Select (v => p.Objeto (v) != null));
			p.Correr ("tap Reintentar");
			// The third loss sends the game to the Mapa instead of GameOver. Only a saved game
			// keeps level two's prompt after that.
			Assert.Contains ("[escena] Mapa", p.Correr ("wait 150"));
			Assert.Equal (guardado, p.Correr ("tap Nivel2").Contains ("Quieres Ir con las Ninfas??"));
			Assert.Contains ("[escena] Mapa", p.Correr ("click No", "tap Nivel1", "click Si", "wait 150", "tap Mapa"));
		}
	}

	[Fact]
	public void El_arbol_que_pasa_de_cero_en_un_cuadro_tambien_muestra_la_imagen () {
		using (Partida p = new Partida ()) {
			p.Entrar (1);
			p.Correr ("key w 40");
			// With the tree at 1, two powers at the same spot hit in the same frame and take it to
			// -1. Game over still appears, with exactly one GameOverUno.
			Arbol.vidaArbol = 1;
			Transform poder = Motor.Objetos.First (o => o.name == "Spawn").GetComponent<SpawnEnemigos> ().EnemigoPrefab.GetComponent<Enemigo> ().PoderEnemigoPrefab;
			Object.Instantiate (poder, new Vector3 (-8, 0, 0), new Quaternion ());
			Object.Instantiate (poder, new Vector3 (-8, 0, 0), new Quaternion ());
			Assert.Contains ("[escena] GameOver", p.Correr ("wait 0.1"));
			Assert.Equal (-1, Arbol.vidaArbol);
			Assert.Equal (1, p.Cuantos ("GameOverUno(Clone)"));
		}
	}
}
