/*
 * Runs the touch version of the pause menu: every frame tocandoPantalla checks whether a press
 * lands on this object's CircleCollider2D, and if the game is not yet paused it stops the camera's
 * music and sets time scale to 0. OnGUI then draws a Continuar and a Reiniciar Partida button
 * while pauseEnabled is set; there is no map button and no key toggle, so only Continuar or a
 * restart leaves the pause. Unlike the key-based menu, the listener volume stays at 1, and the
 * music on Camera.main's AudioSource is stopped and restarted instead.
 */
using UnityEngine;

//Se encarga de PauseMenuTouch del juego, dependiendo del nivel utilizado (Nivel1,Nivel2,...)
public class PauseTouch : MonoBehaviour
{
 
	/// <summary>
	/// Collider of the pause button; taps are tested against its shape in world space, and it must
	/// be on the same GameObject for Start to find it.
	/// </summary>
	private CircleCollider2D presionar;
	private bool pauseEnabled = false;
    public GUIStyle customLabel;
    public GUIStyle customButton;
    public int maxWidth;
    public int maxHeight;
    public int posX;
  
	void Start()
	{
        // Start fetches the collider before the first Update uses it.
        presionar = GetComponent<CircleCollider2D>();
       
        maxWidth = Screen.width;
        maxHeight = Screen.height;
	}
 
	void Update() {

        tocandoPantalla();		
        
	}

	void tocandoPantalla(){
		// Counts touches still on the screen, skipping those that ended or were canceled this
		// frame; one finger moving plus one just lifted gives nTouch 1.
		int nTouch=0;
		foreach(Touch t in Input.touches){
			if (t.phase != TouchPhase.Ended && t.phase !=TouchPhase.Canceled ) {
				nTouch ++;
			}
		}
		// Either a live touch or a held left mouse button triggers the check. The point tested is
		// Input.mousePosition, converted through the main camera; its z part is dropped because
		// OverlapPoint takes a 2D point.
		if(nTouch>0 || Input.GetMouseButton(0)){
            //Posicion del toque realizado.
			Vector3 wp= Camera.main.ScreenToWorldPoint(Input.mousePosition);
		    Vector2 touch=new Vector2 (wp.x,wp.y);

            //Variable que indica sobre el area tocada es o no el boton de PausaMenu
			bool tapCheck=presionar.OverlapPoint(touch);
			// The check runs every frame while the press is held; the confirm sound starts only
			// when it is not already playing.
			if(tapCheck){
                //Reproduce un sonido que confirma el toque del boton
                if (!audio.isPlaying)
                    audio.Play();
                //Secuencia en caso de que no se haya pausado (Touch1) el juego
                if (pauseEnabled == false)
                {
                    //El audio del juego se apaga
                    Camera.main.GetComponent<AudioSource>().Stop();
                    // A tap while already paused only replays the confirm sound and does not
                    // unpause. The listener volume stays at 1, so that sound stays audible; the
                    // camera's music was silenced by the Stop above.
                    pauseEnabled = true;
                    AudioListener.volume = 1f;
                    // Time scale 0 freezes time-scaled gameplay, while Update keeps running, so
                    // taps are still checked during the pause.
                    Time.timeScale = 0;
                    Screen.showCursor = true;
                }
			}
        }
	}
 	 	
	/// <summary>
	/// The background box is inset by 3 pixels: on an 800 by 600 screen it spans (3, 3) to (798,
	/// 598).
	/// </summary>
	void OnGUI()
	{
        //Dependiendo de la variable "pauseEnabled" la secuencia que tomara.
        //Si es verdadero, se le ofrecen al usuario las opciones continuar, reiniciar o volver al mapa.
        //Si es falso, cierra los botones y pone la animacion del juego.
        if(pauseEnabled==true){
            //Si en realidad es verdadero, el pausa la animacion del juego y muestra los botones en la nueva pantalla.
            GUI.Box(new Rect(3, 3, maxWidth-5, maxHeight-5), string.Empty, customLabel);

            //OOpciones en Android
			if (GUI.Button(new Rect(Screen.width/2, Screen.height/2-120, 240, 50), "Continuar", customButton))
			{
                // The music was stopped, not paused, so Play starts it again from the beginning.
                // Continuar sits at half the screen width and half the height less 120, 240 wide:
                // (400, 180) on an 800 by 600 screen.
                Camera.main.GetComponent<AudioSource>().Play();
				pauseEnabled = false;
				Time.timeScale = 1;
                AudioListener.volume = 1f;
				Screen.showCursor = true;
            }
            if (GUI.Button(new Rect(Screen.width / 2, Screen.height /2-75, 250, 50), "Reiniciar Partida", customButton))
            {
                // The pause is cleared here, before any level check, so this click always unpauses
                // even with no lives left or no level flag set; the current scene then simply
                // carries on. Stop followed by Play restarts the camera's music from its start.
                Camera.main.GetComponent<AudioSource>().Stop();
                Camera.main.GetComponent<AudioSource>().Play();
                pauseEnabled = false;
                Time.timeScale = 1;
                AudioListener.volume = 1f;
                Screen.showCursor = true;
                //Nivel 1
                if (GameManager.nivelUno && GameManager.intentosVidas > 0)
                {
                    // Each block resets the same static values as the key-based menu: life
                    // indicators to 0, stamina and tree health to 10, score to 0 and timer to 120,
                    // then loads that level's scene by name.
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
                if (GameManager.nivelCinco && GameManager.intentosVidas > 0)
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
                    Application.LoadLevel("Nivel5");
                }
                //Nivel6
                if (GameManager.nivelSeis && GameManager.intentosVidas > 0)
                {
                    ControlVidaAxel.indicador = 0;
                    ControlAxelLvlSeis.aguante = 10;
                    // Level six also clears esRojo and salTortuga on ControlAxelLvlSeis;
                    // SpawnEnemigos reads salTortuga to decide whether a turtle is spawned along
                    // with an enemy.
                    ControlAxelLvlSeis.esRojo=false;
                    ControlVidaArbol.indicador = 0;
                    Arbol.vidaArbol = 10;
                    GameManager.puntaje = 0;
                    TiempoJuego.timer = 120;
                    pauseEnabled = false;
                    Time.timeScale = 1;
                    AudioListener.volume = 1f;
                    Screen.showCursor = true;
                    ControlAxelLvlSeis.salTortuga = false;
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
                    // Level nine again sets the timer to 140 instead of 120.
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
                    ControlVidaAxel.indicador = 0;
                    ControlAxel.aguante = 10;
                    // Level ten resets the Rey boss instead of the tree, with Rey.vida set to 42,
                    // as choosing the level does.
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
        }
	} 
}
