using UnityEngine;

public class Nivel3 : MonoBehaviour {
	
	private BoxCollider2D presionar;
	public static bool nivelTres;
	public static bool gOverTres = false;
	public static bool nivel = false;
	public Font letra;
	
	// Use this for initialization
	void Start () {
		//para que detecte la pantalla
		presionar = GetComponent<BoxCollider2D> ();
	}
	
	// Update is called once per frame
	void Update () {
		//si el Nivel2 no esta superado se desactiva el Nivel3 por medio del efecto de los coliders
		if (!Nivel2.nivelDos) {
			// The collider stays off until level two has been chosen, so presses on level three
			// are ignored.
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
				// The press only opens the dialog; audio plays on every frame the press lasts.
				nivel = true;
				audio.Play();
			}
		}
	}
	
	void OnGUI(){

		// The font is set on the shared GUI skin, so it also affects other OnGUI drawing.
		GUI.skin.box.font = letra;
		GUI.skin.button.font = letra;

		if (nivel) {
			GUI.Box(new Rect(Screen.width/2-150, Screen.height/2-100, 260,25),"Quieres Ir al BosqueObscuro??");			
			if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-70, 150,50),"Si")){
				//declaramos las variables
				nivelTres = true;
				// Only gOverTres is left true, so SpawnImagen shows the level three image.
				Nivel1.gOverUno = false;
				Nivel2.gOverDos = false;
				Nivel4.gOverCuatro = false;
				Nivel5.gOverCinco = false;
				Nivel6.gOverSeis = false;
				Nivel7.gOverSiete = false; 
				Nivel8.gOverOcho = false;
				Nivel9.gOverNueve = false;
				Nivel10.gOverDiez = false;
				gOverTres = true;

				//no late la imagen del "GameOver" no hay casos
				ControlAxel.transformacion = false; //no hay transformacion
				ControlAxel.pasaLvl = false; //no pasa nivel
				ControlAxel.gano = false; //no gano
				ControlVidaAxel.indicador = 0; //la imagen es la de puntero
				ControlAxel.aguante = 10; //aguanta lo que el valor marque
				ControlAxel.desbloquea = false; //no desbloquea nivel
				ControlVidaArbol.indicador = 0; //puntero
				Arbol.vidaArbol = 10; //aguanta lo que el valor marque
				GameManager.puntaje = 0; //el puntaje vuelve a cero
				GameManager.intentosVidas = 3; //vuelven las vidas a 3
				TiempoJuego.timer = 120; //reinicia el tiempo aal valor enviado

				nivel= false; //se desaparece
				
				// The scene is loaded after all statics are reset, because the new scene reads
				// them when it starts.
				Application.LoadLevel("Nivel3");
			}
			
			if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-1, 150,50),"No")){
				nivel= false; //se desaparece
				
			}
			
		}
	}
}
