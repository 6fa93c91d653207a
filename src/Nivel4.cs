using UnityEngine;

public class Nivel4 : MonoBehaviour {

	private BoxCollider2D presionar;
	public static bool nivelCuatro;
	public static bool gOverCuatro = false;
	public static bool nivel = false;
	
	// Use this for initialization
	void Start () {
		//para que detecte la pantalla
		presionar = GetComponent<BoxCollider2D> ();
	}
	
	// Update is called once per frame
	void Update () {
		//si el Nivel3 no esta superado se desactiva el Nivel4 por medio del efecto de los coliders
		if (!Nivel3.nivelTres) {
			// The collider stays off until level three has been chosen, so presses on level four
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
		
		// No font is assigned here, so the dialog uses whatever font is already on the shared
		// skin.
		if (nivel) {
			GUI.Box(new Rect(Screen.width/2-135, Screen.height/2-100, 230,25),"Quieres Ir a las Montañas??");			
			if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-70, 150,50),"Si")){
				//declaramos las variables
				nivelCuatro = true;
				// Only gOverCuatro is left true, so SpawnImagen shows the level four image.
				Nivel1.gOverUno = false;
				Nivel2.gOverDos = false;
				Nivel3.gOverTres = false;
				Nivel5.gOverCinco = false;
				Nivel6.gOverSeis = false;
				Nivel7.gOverSiete = false; 
				Nivel8.gOverOcho = false;
				Nivel9.gOverNueve = false;
				Nivel10.gOverDiez = false;
				gOverCuatro = true;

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
				// The timer and lives are reset to 120 seconds and 3 lives, the same values as the
				// other levels.
				TiempoJuego.timer = 120; //reinicia el tiempo aal valor enviado
				GameManager.intentosVidas = 3; //vuelven las vidas a 3
				nivel= false; //se desaparece
				
				// The scene is loaded after all statics are reset, because the new scene reads
				// them when it starts.
				Application.LoadLevel("Nivel4");
			}
			
			if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-1, 150,50),"No")){
				nivel= false; //se desaparece
				
			}
			
		}
	}
}
