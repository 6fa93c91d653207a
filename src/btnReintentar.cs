/*
 * Restarts a failed level. When pressed while GameManager.intentosVidas is above 0, it finds the
 * level whose gOver flag is set. It resets the static player, life-bar, score and timer state,
 * then reloads that level's scene. At 0 tries a press does nothing.
 */
using UnityEngine;

public class btnReintentar : MonoBehaviour {
	public Font letra;
	private BoxCollider2D presionar;
	void Start () {
		// Start only logs the tries, the score and the first two game-over flags.
		Debug.Log("intentos: "+GameManager.intentosVidas);
		Debug.Log("puntaje: "+GameManager.puntaje);
		presionar = GetComponent<BoxCollider2D> ();
		Debug.Log("nivel: "+Nivel1.gOverUno);
		Debug.Log("nivel: "+Nivel2.gOverDos);
	}

	void Update () {
		tocandoPantalla ();
		// The cursor is made visible again on every frame.
		Screen.showCursor =true;
	}
	void tocandoPantalla(){
		int cuantosToques = 0;
		foreach (Touch toque in Input.touches) {
			if(toque.phase != TouchPhase.Ended && toque.phase != TouchPhase.Canceled)
				cuantosToques ++;
		}
		
		// A touch that has not ended or been cancelled, or a held left mouse button, counts as a
		// press. The mouse position is converted to world coordinates before testing it against
		// the box collider.
		if(cuantosToques > 0 || Input.GetMouseButton(0)){
			Vector3 posicionTocada = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			Vector2 aCoordenada = new Vector2(posicionTocada.x,posicionTocada.y);
			bool tocado = presionar.OverlapPoint( aCoordenada );
			
			if(tocado){
				// Levels are checked with separate ifs. The branches for 1 to 5 and 7 to 9 match
				// apart from the scene name and, for 9, the timer.
				if(Nivel1.gOverUno == true){ if(GameManager.intentosVidas > 0){
					// These statics keep their values across Application.LoadLevel, so they must
					// be reset before the call or the new scene starts with the failed attempt's
					// state.
					ControlAxel.pasaLvl = false;
					ControlAxel.transformacion = false;
					ControlAxel.gano = false;
					
					ControlAxel.muerto = false;
					ControlVidaAxel.indicador = 0;
					// Player stamina and the tree's life both go back to 10, and the life
					// indicators to 0.
					ControlAxel.aguante = 10;
					
					ControlVidaArbol.indicador = 0;
					Arbol.vidaArbol = 10;
					GameManager.puntaje =0;
					TiempoJuego.timer = 120;
					Application.LoadLevel("Nivel1");
					}
				}

				if(Nivel2.gOverDos == true){ if(GameManager.intentosVidas > 0){
					
					ControlAxel.pasaLvl = false;
					ControlAxel.transformacion = false;
					ControlAxel.gano = false;
					
					ControlAxel.muerto = false;
					ControlVidaAxel.indicador = 0;
					ControlAxel.aguante = 10;
					
					ControlVidaArbol.indicador = 0;
					Arbol.vidaArbol = 10;
					GameManager.puntaje =0;
					TiempoJuego.timer = 120;
					Application.LoadLevel("Nivel2");
				}
				}
				if(Nivel3.gOverTres == true){ if(GameManager.intentosVidas > 0){
					ControlAxel.pasaLvl = false;
					ControlAxel.transformacion = false;
					ControlAxel.gano = false;
					
					ControlAxel.muerto = false;
					ControlVidaAxel.indicador = 0;
					ControlAxel.aguante = 10;
					
					ControlVidaArbol.indicador = 0;
					Arbol.vidaArbol = 10;
					GameManager.puntaje =0;
					TiempoJuego.timer = 120;
					Application.LoadLevel("Nivel3");
				}
				}

				if(Nivel4.gOverCuatro == true){ if(GameManager.intentosVidas > 0){
					ControlAxel.pasaLvl = false;
					ControlAxel.transformacion = false;
					ControlAxel.gano = false;
					
					ControlAxel.muerto = false;
					ControlVidaAxel.indicador = 0;
					ControlAxel.aguante = 10;
					
					ControlVidaArbol.indicador = 0;
					Arbol.vidaArbol = 10;
					GameManager.puntaje =0;
					TiempoJuego.timer = 120;
					Application.LoadLevel("Nivel4");
				}
				}

				if(Nivel5.gOverCinco == true){ if(GameManager.intentosVidas > 0){
					ControlAxel.pasaLvl = false;
					ControlAxel.transformacion = false;
					ControlAxel.gano = false;
					
					ControlAxel.muerto = false;
					ControlVidaAxel.indicador = 0;
					ControlAxel.aguante = 10;
					
					ControlVidaArbol.indicador = 0;
					Arbol.vidaArbol = 10;
					GameManager.puntaje =0;
					TiempoJuego.timer = 120;
					Application.LoadLevel("Nivel5");
				}
				}
				if(Nivel6.gOverSeis == true){ if(GameManager.intentosVidas > 0){
					// Level 6 uses ControlAxelLvlSeis, so its flags, aguante and unaPiedra are
					// reset there instead of in ControlAxel.
					ControlAxelLvlSeis.transformacion = false;
					ControlAxelLvlSeis.gano = false;
					
					ControlAxelLvlSeis.muerto = false;
					ControlAxelLvlSeis.salTortuga = false;
					ControlVidaAxel.indicador = 0;
					ControlAxelLvlSeis.aguante = 10;
					ControlAxelLvlSeis.unaPiedra = 1;
					ControlAxelLvlSeis.esRojo = false;
					
					ControlVidaArbol.indicador = 0;
					Arbol.vidaArbol = 10;
					GameManager.puntaje =0;
					TiempoJuego.timer = 120;
					Application.LoadLevel("Nivel6");
				}
				}
				if(Nivel7.gOverSiete == true){ if(GameManager.intentosVidas > 0){
					ControlAxel.pasaLvl = false;
					ControlAxel.transformacion = false;
					ControlAxel.gano = false;
					
					ControlAxel.muerto = false;
					ControlVidaAxel.indicador = 0;
					ControlAxel.aguante = 10;
					
					ControlVidaArbol.indicador = 0;
					Arbol.vidaArbol = 10;
					GameManager.puntaje =0;
					TiempoJuego.timer = 120;
					Application.LoadLevel("Nivel7");
				}}
				
				if(Nivel8.gOverOcho == true){ if(GameManager.intentosVidas > 0){
					ControlAxel.pasaLvl = false;
					ControlAxel.transformacion = false;
					ControlAxel.gano = false;
					
					ControlAxel.muerto = false;
					ControlVidaAxel.indicador = 0;
					ControlAxel.aguante = 10;
					
					ControlVidaArbol.indicador = 0;
					Arbol.vidaArbol = 10;
					GameManager.puntaje =0;
					TiempoJuego.timer = 120;
					Application.LoadLevel("Nivel8");
				}
				}
				if(Nivel9.gOverNueve == true){ if(GameManager.intentosVidas > 0){
					ControlAxel.pasaLvl = false;
					ControlAxel.transformacion = false;
					ControlAxel.gano = false;
					
					ControlAxel.muerto = false;
					ControlVidaAxel.indicador = 0;
					ControlAxel.aguante = 10;
					
					ControlVidaArbol.indicador = 0;
					Arbol.vidaArbol = 10;
					GameManager.puntaje =0;
					// Level 9 gets 140 seconds instead of 120.
					TiempoJuego.timer = 140;
					Application.LoadLevel("Nivel9");
				}
				}
				if(Nivel10.gOverDiez == true){ if(GameManager.intentosVidas > 0){
					// Level 10 resets no tree state; instead it clears agarraPiedra and resets the
					// boss's vida, hit counter and life indicator.
					ControlAxel.agarraPiedra = false;
					ControlAxel.pasaLvl = false;
					ControlAxel.transformacion = false;
					ControlAxel.gano = false;
					
					ControlAxel.muerto = false;
					ControlVidaAxel.indicador = 0;
					ControlAxel.aguante = 10;
					
					ControlVidaRey.indicador = 0;
					// Restarts the boss at 42 and the timer at 120, as choosing the level does.
					Rey.vida = 42;
					Rey.conteoBajaVida = 0;
					GameManager.puntaje =0;
					TiempoJuego.timer = 120;
					Application.LoadLevel("Nivel10");
				}
				}

			}
		}
	}
}
