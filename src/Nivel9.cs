using UnityEngine;

/// <summary>
/// Last selector in the chain shown here. It is enabled by Nivel8.nivelOcho, and its dialog resets
/// shared state and loads scene Nivel9. Unlike the earlier selectors, it starts the level timer at
/// 140 seconds rather than 120.
/// </summary>
public class Nivel9 : MonoBehaviour {
	
	private BoxCollider2D presionar;
	public static bool nivelNueve = false;
	public static bool nivel = false; 

	
	public static bool gOverNueve = true;


	// Use this for initialization
	void Start () {
		presionar = GetComponent<BoxCollider2D> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Nothing can be selected here until Nivel8's confirmation has set nivelOcho.
		if(Nivel8.nivelOcho == false) collider2D.enabled = false;
		else if(Nivel8.nivelOcho == true) collider2D.enabled = true;
		
		tocandoPantalla ();
		
		
		
	}
	
	/// <summary>
	/// Shared press detection; a true result only opens the dialog and never loads a level
	/// directly.
	/// </summary>
	void tocandoPantalla(){
		int touchCount = 0;
		
		foreach(Touch t in Input.touches){
			if(t.phase != TouchPhase.Ended && t.phase!= TouchPhase.Canceled)
			{
				touchCount++;
				
			}
		}
		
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
			GUI.Box (new Rect (Screen.width/2-120, Screen.height/2-100, 190, 25), "Quieres Ir al Bosque??");
			if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-70, 150, 50), "Si")){
				nivelNueve=true;
				Nivel1.gOverUno =false;
				Nivel2.gOverDos=false;
				Nivel3.gOverTres=false;
				Nivel4.gOverCuatro =false;
				Nivel5.gOverCinco=false;
				Nivel6.gOverSeis=false;
				Nivel7.gOverSiete=false;
				Nivel8.gOverOcho=false;
				Nivel10.gOverDiez=false;
				
				gOverNueve =true;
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
				// Gives this level 20 seconds more than the other selectors' 120.
				TiempoJuego.timer=140;
				nivel=false;
				Application.LoadLevel("Nivel9");
				
				
			}
			if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-1, 150, 50), "No")){
				// Closing the dialog leaves nivelNueve and every other static untouched.
				nivel=false;
				
			}
		}
		
		
	}

}
