using UnityEngine;

public class Nivel10 : MonoBehaviour {

	private BoxCollider2D presionar;
	public static bool nivelDiez;
	public static bool gOverDiez = false;
	public static bool nivel = false;
	
	// Use this for initialization
	void Start () {
		//para que detecte la pantalla
		presionar = GetComponent<BoxCollider2D> ();
	}
	
	// Update is called once per frame
	void Update () {

		//si el Nivel9 no esta superado se desactiva el Nivel10 por medio del efecto de los coliders
		if (!Nivel9.nivelNueve) {
			// The collider stays off until level nine has been chosen, so OverlapPoint ignores
			// presses on level ten.
			collider2D.enabled = false; //se apaga
		} else {
			collider2D.enabled = true; //se enciende
		}

		tocandoPantalla ();
	}
	//funcion tocado pantalla
	void tocandoPantalla(){
		//Variable cuenta de tocando pantalla es cero (cuenta los dedos)
		int tocando = 0;
		
		//para conocer cada uno de los dedos en el array
		foreach (Touch dedo in Input.touches) {
			if(dedo.phase != TouchPhase.Canceled && dedo.phase != TouchPhase.Ended){
				tocando++;
			}
		}
		
		//si debo tocar la pantalla o el mouse de la computadora
		if(tocando > 0 | Input.GetMouseButton(0)){
			//convertimos la posicion de la camara en un punto de mundo 2d
			Vector3 screenToWorldPointPosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			//creando un nuevo vector 2 
			Vector2 tocamos = new Vector2(screenToWorldPointPosition.x, screenToWorldPointPosition.y);
			
			//para que detecte el toque con el collider
			bool presionando = presionar.OverlapPoint(tocamos);
			
			//si presiona nos mandara a la escena deseada
			if(presionando){
				// The press only opens the dialog; unlike the other levels no sound is played.
				nivel = true;
			}
		}
	}
	
	void OnGUI(){
		
		if (nivel) {
			GUI.Box(new Rect(Screen.width/2-125, Screen.height/2-100, 200,25),"Quieres Ir con el Rey??");			
			if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-70, 150,50),"Si")){
				//declaramos las variables
				nivelDiez = true;
				// Only gOverDiez is left true, so SpawnImagen shows the level ten image.
				Nivel1.gOverUno = false;
				Nivel2.gOverDos = false;
				Nivel3.gOverTres = false;
				Nivel4.gOverCuatro = false;
				Nivel5.gOverCinco = false;
				Nivel6.gOverSeis = false;
				Nivel7.gOverSiete = false; 
				Nivel8.gOverOcho = false;
				Nivel9.gOverNueve = false;
				gOverDiez = true;
				
				// Besides Axel, level ten resets the Rey state: 42 health, one attack and zeroed
				// counters.
				ControlAxel.agarraPiedra = false;
				ControlAxel.transformacion = false; //no hay transformacion
				ControlAxel.pasaLvl = false; //no pasa nivel
				ControlAxel.gano = false; //no gano
				ControlVidaAxel.indicador = 0; //la imagen es la de puntero
				ControlAxel.aguante = 10; //aguanta lo que el valor marque
				
				
				Rey.vida = 42;
				Rey.huye = false;
				Rey.unAtaque = 1;
				Rey.cambiaArmaConteo = 0;
				Rey.conteoBajaVida = 0;
				
				ControlVidaRey.indicador = 0;
				GameManager.puntaje = 0; //el puntaje vuelve a cero
				GameManager.intentosVidas = 3; //vuelven las vidas a 3
				// The countdown restarts at 120 seconds, matching TiempoJuego's starting value.
				TiempoJuego.timer = 120; //reinicia el tiempo aal valor enviado
				
				nivel= false; //se desaparece
				
				Application.LoadLevel("Nivel10");
			}
			
			if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-1, 150,50),"No")){
				nivel= false; //se desaparece				
			}			
		}
	}
}
