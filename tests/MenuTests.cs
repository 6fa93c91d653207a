/*
 * Drives the menu through Partida and checks the scenes and boxes printed for new game, continue,
 * credits and exit.
 */
using Xunit;

// The menu: new game, continue, credits and exit.
public class MenuTests {

	[Fact]
	public void JuegoNuevo_abre_el_mapa_y_tras_una_carga_pregunta_antes_de_borrar () {
		using (Partida p = new Partida ()) {
			Assert.Contains ("[escena] Mapa", p.Correr ("tap JuegoNuevo"));
			// Plays into level 1 and saves, so the next start finds progress.
			p.Correr ("tap Nivel1", "click Si", "key p", "click Volver al Mapa", "tap Guardar");
			p.Iniciar ();
			string pregunta = p.Correr ("tap JuegoNuevo");
			Assert.Contains ("[Box] Estas seguro", pregunta);
			Assert.Contains ("[Button] No ni loco!!", pregunta);
			Assert.DoesNotContain ("Estas seguro", p.Correr ("click No ni loco!!"));
			// Confirming a new game after a load wipes progress: level 1's flag is cleared and
			// level 2 asks nothing.
			Assert.Contains ("[escena] Mapa", p.Correr ("tap JuegoNuevo", "click Continuar"));
			Assert.False (Nivel1.nivelUno);
			Assert.DoesNotContain ("Quieres Ir con las Ninfas??", p.Correr ("tap Nivel2"));
		}
	}

	[Fact]
	public void Continuar_avisa_sin_guardado_y_abre_el_mapa_con_guardado () {
		using (Partida p = new Partida ()) {
			string aviso = p.Correr ("tap Continuar");
			Assert.Contains ("[Box] No hay nada guardado", aviso);
			Assert.Contains ("[Button] Ok", aviso);
			// Ok closes the no-save box.
			Assert.DoesNotContain ("No hay nada guardado", p.Correr ("click Ok"));
			p.Correr ("tap JuegoNuevo", "tap Guardar");
			p.Iniciar ();
			Assert.Contains ("[escena] Mapa", p.Correr ("tap Continuar"));
		}
	}

	[Fact]
	public void Creditos_vuelve_al_menu_y_Salir_termina () {
		using (Partida p = new Partida ()) {
			Assert.Contains ("[escena] Creditos", p.Correr ("tap Creditos"));
			Assert.Contains ("[escena] menu", p.Correr ("tap Regresar"));
			// Salir prints "[Quit]" and ends the Interprete, as Termino reports.
			Assert.Contains ("[Quit]", p.Correr ("tap Salir"));
			Assert.True (p.Juego.Termino);
		}
	}
}
