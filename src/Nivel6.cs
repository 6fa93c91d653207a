using UnityEngine;

/// <summary>
/// Level-select box unlocked by Nivel5.nivelCinco. Tapping it opens a dialog whose confirmation
/// resets shared game state and loads scene Nivel6. That reset targets ControlAxelLvlSeis rather
/// than ControlAxel, and also clears its salTortuga and esRojo flags. Setting nivelSeis unlocks the
/// Nivel7 selector.
/// </summary>
public class Nivel6 : MonoBehaviour {
	

	private BoxCollider2D presionar;
	public static bool nivelSeis = false;
	public static bool nivel = false; 

	
	public static bool gOverSeis = true;


	// Use this for initialization
	void Start () {
		presionar = GetComponent<BoxCollider2D> ();
	}
	
	// Update is called once per frame
	void Update () {
		// The collider mirrors Nivel5.nivelCinco each frame; while it is false this selector stays
		// disabled.
		if(Nivel5.nivelCinco == false) collider2D.enabled = false;
		else if(Nivel5.nivelCinco == true) collider2D.enabled = true;
		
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
		
		if(touchCount>0 || Input.GetMouseButton(0)){
			Vector3 location = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Vector2 touchLocation = new Vector2 (location.x, location.y);
			// OverlapPoint tests the converted world point against this object's box, so taps
			// elsewhere on screen are ignored.
			bool feedbackTouch = presionar.OverlapPoint(touchLocation);
			if(feedbackTouch){
				
				nivel=true;
				// Plays every frame the press stays inside the box, not just on the first contact.
				audio.Play();
				
			}
			
		}
	}
	
	
	void OnGUI(){
		
		if (nivel) {
			GUI.Box (new Rect (Screen.width/2-135, Screen.height/2-100, 230, 25), "Quieres Ir con la Princesa??");
			if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-70, 150, 50), "Si")){
				nivelSeis=true;
				Nivel1.gOverUno =false;
				Nivel2.gOverDos=false;
				Nivel3.gOverTres=false;
				Nivel4.gOverCuatro =false;
				Nivel5.gOverCinco=false;
				Nivel7.gOverSiete=false;
				Nivel8.gOverOcho=false;
				Nivel9.gOverNueve=false;
				Nivel10.gOverDiez=false;
				
				gOverSeis =true;
				// The player state reset here belongs to ControlAxelLvlSeis; the other selectors
				// reset ControlAxel instead.
				ControlAxelLvlSeis.transformacion=false;
				ControlAxelLvlSeis.pasaLvl=false;
				ControlAxelLvlSeis.gano = false;
				ControlAxelLvlSeis.salTortuga=false;
				ControlVidaAxel.indicador = 0;
				ControlAxelLvlSeis.aguante=10;
				ControlAxelLvlSeis.esRojo=false;
				ControlAxelLvlSeis.desbloquea=false;
				ControlVidaArbol.indicador=0;
				Arbol.vidaArbol=10;
				
				
				GameManager.puntaje=0;
				GameManager.intentosVidas=3;
				// Timer, lives and score are restored before Application.LoadLevel, because the
				// next scene reads these statics.
				TiempoJuego.timer=120;
				nivel=false;
				Application.LoadLevel("Nivel6");
				
				
			}
			// Declining only closes the dialog; no shared state changes.
			if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-1, 150, 50), "No")){
				nivel=false;
				
			}
		}
		
		
	}


}
