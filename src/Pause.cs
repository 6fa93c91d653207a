/*
 * Runs a keyboard-driven pause menu: Update flips a private pauseEnabled flag on each press of P,
 * and OnGUI draws the menu only while that flag is set. Pausing and resuming both go through the
 * global Time.timeScale and AudioListener.volume, so pausing freezes time-scaled gameplay and
 * silences all audio, and each branch that leaves the pause sets them back to 1. The restart and
 * map buttons pick the current level from static GameManager flags, reset static values held by
 * other classes, and then load a scene by name. The background box size comes from the screen size
 * captured in Start.
 */
using UnityEngine;

//Se encarga del PauseMenu del juego, dependiendo del nivel utilizado (Nivel1,Nivel2,...)
public class Pause : MonoBehaviour
{
	/// <summary>
	/// The only state shared by Update and OnGUI; it starts false, so the scene opens unpaused and
	/// no menu is drawn.
	/// </summary>
	private bool pauseEnabled = false;
    public GUIStyle customLabel;
    public GUIStyle customButton;
    public int maxWidth;
    public int maxHeight;
    public int posX;
   
	/// <summary>
	/// Captures the screen size once for the background box; after a later resize the box keeps the
	/// old size while the buttons, which read Screen directly, follow the new one. Any Inspector
	/// values in maxWidth and maxHeight are overwritten here.
	/// </summary>
	void Start()
	{
        maxWidth = Screen.width;
        maxHeight = Screen.height;
 
	}
 
	void Update() {

		//Dependiendo de la tecla oprimida(P) es la secuencia que seguira.
		if(Input.GetKeyDown("p")) {
		
			// GetKeyDown is true only on the frame the key goes down, so holding P flips the state
			// once per press, not every frame.
			if (pauseEnabled == true) {
				
				pauseEnabled = false;
				Time.timeScale = 1;
                AudioListener.volume = 1f;
				Screen.showCursor = true;
			}
			else if(pauseEnabled == false){
				pauseEnabled = true;        		
				// A listener volume of 0 mutes every AudioSource without stopping it; sounds keep
				// playing silently and are heard again once volume returns to 1.
				AudioListener.volume = 0;
        		// Time scale 0 halts physics and time-scaled movement, but Update and OnGUI keep
        		// running, which is why P and the menu buttons still work while paused.
        		Time.timeScale = 0;
                Screen.showCursor = true;
        	}
        }
	}
 	 	
	/// <summary>
	/// GUI.Button returns true only for the event in which it was clicked, so although OnGUI runs
	/// many times, each button's block runs once per click.
	/// </summary>
	void OnGUI()
	{
		//Dependiendo de la variable "pauseEnabled" la secuencia que tomara.
		//Si es verdadero, se le ofrecen al usuario las opciones continuar, reiniciar o volver al mapa.
        //Si es falso, cierra los botones y pone la animacion del juego.
        if(pauseEnabled==true){
            //Si en realidad es verdadero, el pausa la animacion del juego y muestra los botones en la nueva pantalla.
            GUI.Box(new Rect(0, 0, maxWidth, maxHeight), string.Empty, customLabel);

            //Opciones en Android
            if (GUI.Button(new Rect(Screen.width / 2 + 20, Screen.height / 2 - 120, 250, 50), "Continuar", customButton))
			{
				// Continuar undoes the pause the same way the P key does.
				pauseEnabled = false;
				Time.timeScale = 1;
                AudioListener.volume = 1f;
				Screen.showCursor = true;
            }
            // Positions are relative to the screen centre: on an 800 by 600 screen Continuar is at
            // (420, 180), Reiniciar Partida at (420, 225) and Volver al Mapa at (420, 270), each
            // 250 by 50.
            if (GUI.Button(new Rect(Screen.width / 2 + 20, Screen.height / 2 - 75, 250, 50), "Reiniciar Partida", customButton))
            {
                //Nivel1 
                if (GameManager.nivelUno && GameManager.intentosVidas > 0)
                {
                    // Restart needs intentosVidas above 0; with no lives left, or no level flag
                    // set, the click does nothing and the game stays paused. Each block zeroes the
                    // life indicators, puts stamina and tree health back to 10, clears the score
                    // and sets the timer to 120 before loading.
                    ControlVidaAxel.indicador = 0;
                    ControlAxel.aguante = 10;
                    ControlVidaArbol.indicador = 0;
                    Arbol.vidaArbol = 10;
                    GameManager.puntaje = 0;
                    TiempoJuego.timer = 120;
                    pauseEnabled = false;
                    // Time scale and volume are global and carry over into the next scene, so they
                    // are restored before loading; otherwise the restarted level would open frozen
                    // and silent.
                    Time.timeScale = 1;
                    AudioListener.volume = 1f;
                    Screen.showCursor = true;
                    Application.LoadLevel("Nivel1");
                }
                //Nivel2
                if (GameManager.nivelDos && GameManager.intentosVidas > 0)
                {
                    ControlVidaAxel.indicador = 0;
                    ControlAxel.aguante = 10;
                    ControlVidaArbol.indicador = 0;
                    Arbol.vidaArbol = 10;
                    GameManager.puntaje = 0;
                    TiempoJuego.timer = 120;
                    pauseEnabled = false;
                    Time.timeScale = 1;
                    AudioListener.volume = 1f;
                    Screen.showCursor = true;
                    Application.LoadLevel("Nivel2");
                }
                //Nivel3
                if (GameManager.nivelTres && GameManager.intentosVidas > 0)
                {
                    ControlVidaAxel.indicador = 0;
                    ControlAxel.aguante = 10;
                    ControlVidaArbol.indicador = 0;
                    Arbol.vidaArbol = 10;
                    GameManager.puntaje = 0;
                    TiempoJuego.timer = 120;
                    pauseEnabled = false;
                    Time.timeScale = 1;
                    AudioListener.volume = 1f;
                    Screen.showCursor = true;
                    Application.LoadLevel("Nivel3");
                }
                //Nivel4
                if (GameManager.nivelCuatro && GameManager.intentosVidas > 0)
                {
                    ControlVidaAxel.indicador = 0;
                    ControlAxel.aguante = 10;
                    ControlVidaArbol.indicador = 0;
                    Arbol.vidaArbol = 10;
                    GameManager.puntaje = 0;
                    TiempoJuego.timer = 120;
                    pauseEnabled = false;
                    Time.timeScale = 1;
                    AudioListener.volume = 1f;
                    Screen.showCursor = true;
                    Application.LoadLevel("Nivel4");
                }
                //Nivel5
                if(GameManager.nivelCinco&&GameManager.intentosVidas>0)
                {
                   ControlVidaAxel.indicador=0;
                   ControlAxel.aguante=10;
                   ControlVidaArbol.indicador = 0;
                   Arbol.vidaArbol = 10;
                   GameManager.puntaje = 0;
                   TiempoJuego.timer=120;
                   pauseEnabled=false;
                   Time.timeScale=1;
                   AudioListener.volume=1f;
                   Screen.showCursor=true;
                   Application.LoadLevel("Nivel5");
                }
                //Nivel6
                if (GameManager.nivelSeis && GameManager.intentosVidas > 0)
                {
                    ControlVidaAxel.indicador = 0;
                    // Level six puts the stamina of 10 on ControlAxelLvlSeis instead of
                    // ControlAxel, leaving ControlAxel.aguante as it was.
                    ControlAxelLvlSeis.aguante = 10;
                    ControlVidaArbol.indicador = 0;
                    Arbol.vidaArbol = 10;
                    GameManager.puntaje = 0;
                    TiempoJuego.timer = 120;
                    pauseEnabled = false;
                    Time.timeScale = 1;
                    AudioListener.volume = 1f;
                    Screen.showCursor = true;
                    Application.LoadLevel("Nivel6");
                }
                //Nivel7
                if (GameManager.nivelSiete && GameManager.intentosVidas > 0)
                {
                    ControlVidaAxel.indicador = 0;
                    ControlAxel.aguante = 10;
                    ControlVidaArbol.indicador = 0;
                    Arbol.vidaArbol = 10;
                    GameManager.puntaje = 0;
                    TiempoJuego.timer = 120;
                    pauseEnabled = false;
                    Time.timeScale = 1;
                    AudioListener.volume = 1f;
                    Screen.showCursor = true;
                    Application.LoadLevel("Nivel7");
                }
                //Nivel8
                if (GameManager.nivelOcho && GameManager.intentosVidas > 0)
                {
                    ControlVidaAxel.indicador = 0;
                    ControlAxel.aguante = 10;
                    ControlVidaArbol.indicador = 0;
                    Arbol.vidaArbol = 10;
                    GameManager.puntaje = 0;
                    TiempoJuego.timer = 120;
                    pauseEnabled = false;
                    Time.timeScale = 1;
                    AudioListener.volume = 1f;
                    Screen.showCursor = true;
                    Application.LoadLevel("Nivel8");
                }
                //Nivel9
                if (GameManager.nivelNueve && GameManager.intentosVidas > 0)
                {
                    ControlVidaAxel.indicador = 0;
                    ControlAxel.aguante = 10;
                    ControlVidaArbol.indicador = 0;
                    Arbol.vidaArbol = 10;
                    GameManager.puntaje = 0;
                    // Level nine is the only restart here that sets the timer to 140 instead of
                    // 120.
                    TiempoJuego.timer = 140;
                    pauseEnabled = false;
                    Time.timeScale = 1;
                    AudioListener.volume = 1f;
                    Screen.showCursor = true;
                    Application.LoadLevel("Nivel9");
                }
                //Nivel10
                if (GameManager.nivelDiez && GameManager.intentosVidas > 0)
                {
                    // Level ten resets the player values, the king's health, score and timer
                    // here; the tree fields are left unchanged.
                    ControlVidaAxel.indicador = 0;
                    ControlAxel.aguante = 10;
                    ControlVidaRey.indicador = 0;
                    Rey.vida = 42;
                    GameManager.puntaje = 0;
                    TiempoJuego.timer = 120;
                    pauseEnabled = false;
                    Time.timeScale = 1;
                    AudioListener.volume = 1f;
                    Screen.showCursor = true;
                    Application.LoadLevel("Nivel10");
                }
            }

            if (GUI.Button(new Rect(Screen.width / 2 + 20, Screen.height / 2 - 30, 250, 50), "Volver al Mapa", customButton))
            {
                // The map exit restores time scale and volume before any level check, so the map
                // scene does not open frozen or muted.
                pauseEnabled = false;
                Time.timeScale = 1;
                AudioListener.volume = 1f;
                Screen.showCursor = true;
                //Dependiendo del nivel el juego se regresa al inicio (al mapa)
                if (GameManager.nivelUno)
                {
                    // Levels one to three clear ControlAxel.desbloquea but leave their level flag
                    // set.
                    ControlAxel.desbloquea = false;
                    Application.LoadLevel("Mapa");
                }
                if (GameManager.nivelDos)
                {
                    ControlAxel.desbloquea = false;
                    Application.LoadLevel("Mapa");
                }
                if (GameManager.nivelTres)
                {
                    ControlAxel.desbloquea = false;
                    Application.LoadLevel("Mapa");
                }
                if (GameManager.nivelCuatro)
                {
                    // Level four only loads the map; desbloquea and the level flag are left
                    // unchanged.
                    Application.LoadLevel("Mapa");
                }
                if (GameManager.nivelCinco)
                {
                    // From level five on, the level flag is also set to false before loading, so
                    // that flag is false once the map scene starts.
                    GameManager.nivelCinco = false;
                    ControlAxel.desbloquea = false;
                    Application.LoadLevel("Mapa");
                }
                if (GameManager.nivelSeis)
                {
                    GameManager.nivelSeis = false;
                    // Level six clears desbloquea on ControlAxelLvlSeis rather than on
                    // ControlAxel.
                    ControlAxelLvlSeis.desbloquea = false;
                    Application.LoadLevel("Mapa");
                }
                if (GameManager.nivelSiete)
                {
                    GameManager.nivelSiete = false;
                    ControlAxel.desbloquea = false;
                    Application.LoadLevel("Mapa");
                }
                if (GameManager.nivelOcho)
                {
                    GameManager.nivelOcho = false;
                    ControlAxel.desbloquea = false;
                    Application.LoadLevel("Mapa");
                }
                if (GameManager.nivelNueve)
                {
                    GameManager.nivelNueve = false;
                    ControlAxel.desbloquea = false;
                    Application.LoadLevel("Mapa");
                }
                if (GameManager.nivelDiez)
                {
                    GameManager.nivelDiez = false;
                    ControlAxel.desbloquea = false;
                    Application.LoadLevel("Mapa");
                }
            }
        }
	}	 
}
