/*
 * Drives the map through Partida, which takes commands and returns the printed output, and checks
 * the "[escena]", "[Box]" and "[Button]" lines. Game statics are written directly between commands
 * to test what entering a level resets.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

// The map: choosing a level, saving and loading, going back to the menu.
public class MapaTests {

	[Fact]
	public void Cada_marcador_pregunta_y_Si_reinicia_el_nivel () {
		using (Partida p = new Partida ()) {
			p.Correr ("tap JuegoNuevo");
			// Level 2 is locked at first, so its marker shows no question.
			Assert.DoesNotContain ("[Box]", p.Correr ("tap Nivel2"));
			Assert.Contains ("[Box] Quieres Ir con el Arbol??", p.Correr ("tap Nivel1"));
			Assert.DoesNotContain ("[Box]", p.Correr ("click No"));
			// These stale values must all be reset once level 1 is entered, as the checks below
			// show.
			ControlAxel.aguante = 3;
			Arbol.vidaArbol = 2;
			GameManager.puntaje = 40;
			GameManager.intentosVidas = 1;
			TiempoJuego.timer = 7;
			string nivel = p.Correr ("tap Nivel1", "click Si");
			Assert.Contains ("[escena] Nivel1", nivel);
			Assert.Contains ("[Label] Tiempo: 120", nivel);
			Assert.EndsWith ("sprite=vidaAxel9", p.Objeto ("VidaAxel"));
			Assert.EndsWith ("sprite=vidaArbol9", p.Objeto ("VidaArbol"));
			Assert.EndsWith ("text=\"Score: 0\"", p.Objeto ("Puntaje"));
			Assert.Equal (3, GameManager.intentosVidas);
			// After level 1 has been entered, level 2's marker asks too.
			p.Correr ("key p", "click Volver al Mapa");
			Assert.Contains ("[Box] Quieres Ir con las Ninfas??", p.Correr ("tap Nivel2"));
		}
	}

	[Fact]
	public void Guardar_escribe_datos_y_el_siguiente_inicio_los_carga () {
		using (Partida p = new Partida ()) {
			p.ElegirHasta (1);
			string guardado = p.Correr ("tap Guardar");
			Assert.Contains ("[Box] Guardado!!!", guardado);
			Assert.True (File.Exists (Path.Combine (p.Carpeta, "datos.dat")));
			Assert.DoesNotContain ("Guardado!!!", p.Correr ("click Continuar"));
			p.Iniciar ();
			Assert.Contains ("[escena] Mapa", p.Correr ("tap Continuar"));
			Assert.Contains ("[Box] Quieres Ir con las Ninfas??", p.Correr ("tap Nivel2"));
		}
	}

	[Fact]
	public void Un_archivo_que_no_es_un_guardado_se_rechaza_y_se_puede_guardar_encima () {
		using (Partida p = new Partida ()) {
			string datos = Path.Combine (p.Carpeta, "datos.dat");
			// Plain text is not a serialized save: the expected output is Motor's "[Error]
			// SerializationException" line followed by the no-save box.
			File.WriteAllText (datos, "no es un guardado");
			p.Iniciar ();
			string otros = p.Correr ("tap Continuar");
			Assert.Contains ("[Error] SerializationException", otros);
			Assert.Contains ("[Box] No hay nada guardado", otros);
			using (FileStream archivo = File.Create (datos))
#pragma warning disable SYSLIB0011
				new BinaryFormatter ().Serialize (archivo, new System.Collections.Generic.List<bool> { true });
#pragma warning restore SYSLIB0011
			p.Iniciar ();
			string ajeno = p.Correr ("tap Continuar");
			Assert.Contains ("Tipo no permitido", ajeno);
			Assert.Contains ("[Box] No hay nada guardado", ajeno);
			// Saving over the bad file lets the next start load it.
			p.Correr ("click Ok", "tap JuegoNuevo", "tap Guardar");
			p.Iniciar ();
			Assert.Contains ("[escena] Mapa", p.Correr ("tap Continuar"));
		}
	}

	[Fact]
	public void Regresar_pide_guardar_y_tras_guardar_sale_al_momento () {
		using (Partida p = new Partida ()) {
			p.Correr ("tap JuegoNuevo");
			string aviso = p.Correr ("tap Regresar");
			Assert.Contains ("[Box] Guarda antes de Salir", aviso);
			Assert.Contains ("[Button] No quiero guardar", aviso);
			Assert.DoesNotContain ("Guarda antes de Salir", p.Correr ("click Muy bien"));
			Assert.Contains ("[escena] menu", p.Correr ("tap Regresar", "click No quiero guardar"));
			p.Correr ("tap JuegoNuevo", "tap Guardar", "click Continuar");
			// Once the game is saved, Regresar returns to the menu without the warning.
			Assert.Contains ("[escena] menu", p.Correr ("tap Regresar"));
		}
	}
}
