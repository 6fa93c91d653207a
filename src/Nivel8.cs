using UnityEngine;

/// <summary>
/// Level-select box enabled when Nivel7.nivelSiete is true. Pressing inside it sets the static
/// dialog flag and plays the attached audio source. The Si button resets shared game state and
/// loads scene Nivel8, and it sets nivelOcho to unlock Nivel9.
/// </summary>
public class Nivel8 : MonoBehaviour {


	private BoxCollider2D presionar;
	public static bool nivelOcho = false;
	public static bool nivel = false; 

	
	public static bool gOverOcho = true;


	// Use this for initialization
	void Start () {
		presionar = GetComponent<BoxCollider2D> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Ties this selector's availability to Nivel7 confirming its level.
		if(Nivel7.nivelSiete == false) collider2D.enabled = false;
		else if(Nivel7.nivelSiete == true) collider2D.enabled = true;
		
		tocandoPantalla ();
		
		
		
	}
	
	void tocandoPantalla(){
		int touchCount = 0;
		
		foreach(Touch t in Input.touches){
			if(t.phase != TouchPhase.Ended && t.phase!= TouchPhase.Canceled)
			{
				touchCount++;
				
			}
		}
		
		// The press check runs every frame while any touch is active or the left button is held.
		if(touchCount>0 || Input.GetMouseButton(0)){
			Vector3 location = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Vector2 touchLocation = new Vector2 (location.x, location.y);
			bool feedbackTouch = presionar.OverlapPoint(touchLocation);
			if(feedbackTouch){
				
				nivel=true;
				audio.Play();
				
			}
			
		}
	}
	
	
	void OnGUI(){
		
		if (nivel) {
			GUI.Box (new Rect (Screen.width/2-140, Screen.height/2-100, 230, 25), "Quieres Ir con el Nonato??");
			if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-70, 150, 50), "Si")){
				// Set before the scene change; the flag is static, so it survives into later
				// scenes and keeps Nivel9's collider enabled.
				nivelOcho=true;
				Nivel1.gOverUno =false;
				Nivel2.gOverDos=false;
				Nivel3.gOverTres=false;
				Nivel4.gOverCuatro =false;
				Nivel5.gOverCinco=false;
				Nivel6.gOverSeis=false;
				Nivel7.gOverSiete=false;
				Nivel9.gOverNueve=false;
				Nivel10.gOverDiez=false;
				
				gOverOcho =true;
				ControlAxel.transformacion=false;
				ControlAxel.pasaLvl=false;
				ControlAxel.gano = false;
				ControlVidaAxel.indicador = 0;
				ControlAxel.aguante=10;
				ControlAxel.desbloquea=false;
				ControlVidaArbol.indicador=0;
				Arbol.vidaArbol=10;
				
				
				GameManager.puntaje=0;
				GameManager.intentosVidas=3;
				// Starts the level with 120 seconds, three lives and zero score.
				TiempoJuego.timer=120;
				nivel=false;
				Application.LoadLevel("Nivel8");
				
				
			}
			// The dialog stays drawn each OnGUI pass until one of its buttons clears nivel.
			if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-1, 150, 50), "No")){
				nivel=false;
				
			}
		}
		
		
	}

}
