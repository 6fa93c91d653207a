/*
 * Plays level ten through Partida: the king's health bar, its flight, both ways to reach the
 * ending, and the king's attacks. Rey.vida is set directly between waits to move through the
 * attack ranges, so each assertion depends on the value set just before it. The tests also check
 * that a restart, or a return after the ending, starts fresh.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

// Level ten: the king, the Tumba's stone, the ending and the credits.
public class ReyTests {

	// After the ending, level two or three chosen again starts not yet passed.
	[Theory]
	[InlineData (2)]
	[InlineData (3)]
	public void El_rey_pierde_vida_huye_y_Continuar_lleva_al_final_y_a_los_creditos (int nivel) {
		using (Partida p = new Partida ()) {
			// Progress up to level nine is opened and saved, so level ten's prompt appears.
			p.ElegirHasta (9);
			p.Correr ("tap Guardar", "click Continuar");
			Assert.Contains ("[Box] Quieres Ir con el Rey??", p.Correr ("tap Nivel10"));
			Assert.Contains ("[escena] Nivel10", p.Correr ("click Si"));
			Assert.EndsWith ("sprite=vidaRey0", p.Objeto ("VidaRey"));
			Assert.NotNull (p.Objeto ("Tumba"));
			p.Correr ("key w 30");
			HashSet<string> barras = new HashSet<string> ();
			string salida = "";
			// Fires up to 60 charged shots, stopping once Continuar shows. The distinct VidaRey
			// lines show that the bar passed through more than five sprites on the way down.
			for (int i = 0; i < 60 && !salida.Contains ("[Button] Continuar"); i++) {
				salida = p.Correr ("hold Cargada 81");
				barras.Add (p.Objeto ("VidaRey"));
			}
			Assert.True (Rey.vida <= 0);
			Assert.True (barras.Count > 5);
			// After its defeat the king flees within 3, the Spawn is gone and Axel shows Gano.
			Assert.Contains ("Huye", p.Esperar ("Rey", "Huye", 3));
			Assert.Null (p.Objeto ("Spawn"));
			Assert.Contains ("Gano", p.Objeto ("Axel"));
			Assert.Contains ("[escena] fin", p.Correr ("click Continuar"));
			Assert.Contains ("[escena] Creditos", p.Correr ("tap Continuar"));
			// From the credits, the test returns to the map and enters level two or three. No
			// Continuar button may show, so that level does not start already won.
			p.Correr ("tap Regresar", "tap Continuar", "tap Nivel" + nivel);
			string otra = p.Correr ("click Si", "wait 1");
			Assert.Contains ("[escena] Nivel" + nivel, otra);
			Assert.DoesNotContain ("[Button] Continuar", otra);
		}
	}

	// Restarting level ten, from either pause or after losing, gives the king back its health and the timer its 120.
	[Fact]
	public void Reiniciar_el_nivel_diez_devuelve_al_rey_su_vida () {
		using (Partida p = new Partida ()) {
			p.Entrar (10);
			foreach (string pausa in new [] { "key p", "tap PausaTouch" }) {
				// Worked example: a health of 34 shows the vidaRey2 sprite, and restarting from
				// either pause brings back vidaRey0.
				Rey.vida = 34;
				p.Correr ("wait 0.1");
				Assert.EndsWith ("sprite=vidaRey2", p.Objeto ("VidaRey"));
				p.Correr (pausa, "click Reiniciar Partida");
				Assert.EndsWith ("sprite=vidaRey0", p.Objeto ("VidaRey"));
			}
			Assert.Contains ("[escena] GameOver", p.Correr ("wait 60"));
			// After the loss, Reintentar also restores the timer and the king's full bar.
			string otra = p.Correr ("tap Reintentar");
			Assert.Contains ("[Label] Tiempo: 120", otra);
			Assert.EndsWith ("sprite=vidaRey0", p.Objeto ("VidaRey"));
		}
	}

	// Above 35 torpedoes, the red one splitting in three; 26 to 35 three bullets, 16 to 25 six, then the ball.
	[Fact]
	public void El_rey_dispara_segun_su_vida () {
		using (Partida p = new Partida ()) {
			p.Entrar (10);
			p.Correr ("key s 80");
			// At full health the red torpedo gives one BalaRojaDerecho, one Arriba and one Abajo,
			// and no BalaUno yet.
			Assert.NotNull (p.Esperar ("TorpedoRojo(Clone)", "", 20));
			Assert.NotNull (p.Esperar ("BalaRojaDerecho(Clone)", "tag=BalaRoja", 2));
			Assert.Equal (new [] { 1, 1, 0 }, new [] { "BalaRojaArriba(Clone)", "BalaRojaAbajo(Clone)", "BalaUno(Clone)" }.Select (p.Cuantos));
			Rey.vida = 30;
			// At 30, BalaUno to BalaTres appear without BalaCuatro. At 20, BalaCuatro to BalaSeis
			// appear. At 10, BolaRey appears.
			Assert.NotNull (p.Esperar ("BalaUno(Clone)", "tag=BalaAmarilla", 4));
			Assert.Equal (new [] { 1, 1, 0 }, new [] { "BalaDos(Clone)", "BalaTres(Clone)", "BalaCuatro(Clone)" }.Select (p.Cuantos));
			Rey.vida = 20;
			Assert.NotNull (p.Esperar ("BalaCuatro(Clone)", "tag=BalaAmarilla", 4));
			Assert.Equal (new [] { 1, 1 }, new [] { "BalaCinco(Clone)", "BalaSeis(Clone)" }.Select (p.Cuantos));
			Rey.vida = 10;
			Assert.NotNull (p.Esperar ("BolaRey(Clone)", "tag=BolaRey", 5));
		}
	}

	[Fact]
	public void La_piedra_de_la_tumba_lleva_al_final_y_al_volver_no_esta_tomada () {
		using (Partida p = new Partida ()) {
			p.ElegirHasta (9);
			p.Correr ("tap Guardar", "click Continuar", "tap Nivel10", "click Si");
			// The Tumba's stone, PiedraAnimas, appears within 20. Walking up 50 takes it, Axel
			// shows TomaPiedra, and Continuar appears.
			Assert.NotNull (p.Esperar ("PiedraAnimas(Clone)", "tag=PiedraAnimas", 20));
			Assert.Contains ("[Button] Continuar", p.Correr ("key w 50"));
			Assert.Contains ("TomaPiedra", p.Objeto ("Axel"));
			Assert.Contains ("[escena] fin", p.Correr ("click Continuar"));
			// Skipping the ending goes to the menu. Entering level ten again must show no
			// Continuar, so the stone is not already taken.
			Assert.Contains ("[escena] menu", p.Correr ("tap Skip"));
			p.Correr ("tap Continuar", "tap Nivel10");
			string otra = p.Correr ("click Si");
			Assert.Contains ("[escena] Nivel10", otra);
			Assert.DoesNotContain ("[Button] Continuar", otra);
		}
	}
}
