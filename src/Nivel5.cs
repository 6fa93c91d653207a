/*
 * Acts as a tappable level-select box. Its collider is active only after Nivel4 sets nivelCuatro.
 * A touch or click inside the box opens a confirmation dialog. Confirming resets scores, lives,
 * timer and player state, marks this level as the current one, and loads scene Nivel5. Setting
 * nivelCinco in turn unlocks the Nivel6 selector.
 */
using UnityEngine;

public class Nivel5 : MonoBehaviour {
	
	private BoxCollider2D presionar;
	/// <summary>
	/// Read by Nivel6.Update to enable that selector's collider, so it chains the unlock order.
	/// </summary>
	public static bool nivelCinco = false;
	/// <summary>
	/// Static, so every Nivel5 instance shares whether the dialog is open.
	/// </summary>
	public static bool nivel = false; 

	
	public static bool gOverCinco = true;


	// Use this for initialization
	void Start () {
		presionar = GetComponent<BoxCollider2D> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Re-evaluated every frame, so the collider follows Nivel4.nivelCuatro immediately, both
		// when it is set and when it is cleared.
		if(Nivel4.nivelCuatro == false) collider2D.enabled = false;
		else if(Nivel4.nivelCuatro == true) collider2D.enabled = true;
		
		tocandoPantalla ();
		
		
		
	}
	
	void tocandoPantalla(){
		// Counts only touches that are still active, so a finger lifted this frame does not
		// trigger a press.
		int touchCount = 0;
		
		foreach(Touch t in Input.touches){
			if(t.phase != TouchPhase.Ended && t.phase!= TouchPhase.Canceled)
			{
				touchCount++;
				
			}
		}
		
		if(touchCount>0 || Input.GetMouseButton(0)){
			// The world point always comes from Input.mousePosition, whichever input raised the
			// check.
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
			// The box and two buttons are positioned relative to the screen centre, so they stay
			// centred at any resolution.
			GUI.Box (new Rect (Screen.width/2-170, Screen.height/2-100, 300, 25), "Quieres Ir a la Aldea de Duendes??");
			if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-70, 150, 50), "Si")){
				nivelCinco=true;
				// Clears every other level's gOver flag, leaving only this level's set true below.
				Nivel1.gOverUno =false;
				Nivel2.gOverDos=false;
				Nivel3.gOverTres=false;
				Nivel4.gOverCuatro =false;
				Nivel6.gOverSeis=false;
				Nivel7.gOverSiete=false;
				Nivel8.gOverOcho=false;
				Nivel9.gOverNueve=false;
				Nivel10.gOverDiez=false;
				
				gOverCinco =true;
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
				TiempoJuego.timer=120;
				nivel=false;
				// All shared statics are set before the scene loads, so the new scene starts with
				// three lives, zero score and a 120-second timer.
				Application.LoadLevel("Nivel5");
				
				
			}
			if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-1, 150, 50), "No")){
				nivel=false;
				
			}
		}
		
		
	}
}
