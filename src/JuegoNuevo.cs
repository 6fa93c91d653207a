using UnityEngine;

public class JuegoNuevo : MonoBehaviour {
	private BoxCollider2D presionar;
	public static bool juegoNuevo;
	public static bool nvoGame;
	public Font letra;

	// Use this for initialization
	void Start () {
		presionar = GetComponent<BoxCollider2D> ();
	
	}
	
	// Update is called once per frame
	void Update () {
		tocandoPantalla ();
	}
	void tocandoPantalla () {
		int fingerCount = 0;
		
		foreach (Touch touch in Input.touches){
			if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled){
				fingerCount++;	
			}
		}
		
		if(fingerCount > 0  || Input.GetMouseButton(0)){
			Vector3 v = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			Vector2 touchPosition = new Vector2(v.x, v.y);
			bool estaIngresado = presionar.OverlapPoint(touchPosition);
			if(estaIngresado){
				// Stays true after release until a dialog button or the else branch clears it.
				juegoNuevo = true;
			}
		}
	}
	void OnGUI () {
		GUI.skin.box.font=letra;
		GUI.skin.button.font=letra;
		// nvoGame selects the confirmation dialog; without it a tap just returns to the map.
		if(nvoGame){
			if (juegoNuevo==true){
				GUI.Box (new Rect (Screen.width/2-140,Screen.height/2-100,220,25),"Estas seguro");
				if(GUI.Button (new Rect (Screen.width/2-100,Screen.height/2-70,150,50),"Continuar")){
					// Cleared first so the dialog does not show again after the reset.
					nvoGame=false;
					ControlAxel.pasaLvl=false;
					ControlAxel.transformacion=false;
					ControlAxel.gano=false;
					ControlAxel.muerto=false;
					// Reset list must match every static progress field; anything missed carries
					// into the new game.
					ControlVidaAxel.indicador=0;//Volver cero contador Axel
					ControlAxel.aguante=10;
					ControlVidaArbol.indicador=0;//Volver cero de la vida del arbol
					Arbol.vidaArbol=10;//Volver a vida original el arbol
					GameManager.puntaje=0;//puntaje a la chingada
					GameManager.puntajeGlobal=0;//puntaje global a la chingada
					// 120 is the starting level time.
					TiempoJuego.timer=120;//tiempo a la chingada
					GameManager.intentosVidas=3;//vida de axel a la chingada
					btnContinuar.continuo=false;//botn de continua a la chingada
					ControlAxelLvlSeis.transformacion=false;//bool a la chingada
					ControlAxelLvlSeis.gano=false;//bool a la chingada 
					ControlAxelLvlSeis.muerto=false;//bool a la chingada 
					ControlVidaAxel.indicador=0;//a la chingada 
					ControlAxelLvlSeis.aguante=10;//a la chingada
					ControlAxelLvlSeis.unaPiedra=1;//a la chingada
					ControlAxelLvlSeis.esRojo=false;//a la chingada
					ControlVidaRey.indicador=0;//valor 0 a la chingada
					// 32 is the king's full health.
					Rey.vida=32;//valor de vida original a la chinenga
					Nivel1.nivelUno=false;//reset bool
					Nivel1.nivel=false;
					Nivel1.gOverUno=false;
					Nivel2.nivelDos=false;//reset bool
					Nivel2.nivel=false;
					Nivel2.gOverDos=false;
					Nivel3.nivelTres=false;//reset bool
					Nivel3.nivel=false;
					Nivel3.gOverTres=false;
					Nivel4.nivelCuatro=false;//reset bool
					Nivel4.nivel=false;
					Nivel4.gOverCuatro=false;
					Nivel5.nivelCinco=false;//reset bool
					Nivel5.nivel=false;
					Nivel5.gOverCinco=false;
					Nivel6.nivelSeis=false;//reset bool
					Nivel6.nivel=false;
					Nivel6.gOverSeis=false;
					Nivel7.nivelSiete=false;//reset bool
					Nivel7.nivel=false;
					Nivel7.gOverSiete=false;
					Nivel8.nivelOcho=false;//reset bool
					Nivel8.nivel=false;
					Nivel8.gOverOcho=false;
					Nivel9.nivelNueve=false;//reset bool
					Nivel9.nivel=false;
					Nivel9.gOverNueve=false;
					Nivel10.nivelDiez=false;//reset bool
					Nivel10.nivel=false;
					Nivel10.gOverDiez=false;
					ControlAxel.desbloquea=false;//reset de desbloqueos
					ControlAxelLvlSeis.desbloquea=false;
					GameManager.nivel2Desblo=false;
					GameManager.nivel3Desblo=false;
					GameManager.nivel4Desblo=false;
					GameManager.nivel5Desblo=false;
					GameManager.nivel6Desblo=false;
					GameManager.nivel7Desblo=false;
					GameManager.nivel8Desblo=false;
					GameManager.nivel9Desblo=false;
					GameManager.nivel10Desblo=false;

					RegresarPrincipal.regreso=false;
					// Loaded last so every static above is already reset when the map starts.
					Application.LoadLevel ("Mapa");
				}
				if(GUI.Button (new Rect (Screen.width/2-100,Screen.height/2-1,150,50),"No ni loco!!")){
					juegoNuevo = false;
				}
			}
		}
		else {
			if (juegoNuevo==true){
				btnContinuar.continuo=false;
				juegoNuevo=false;
				Application.LoadLevel ("Mapa");
			}
		}
	}
}
