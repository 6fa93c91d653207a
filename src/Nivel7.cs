using UnityEngine;

/// <summary>
/// Level-select box enabled once Nivel6.nivelSeis is true. A press inside it opens a confirmation
/// dialog. Choosing Si clears the other levels' gOver flags, resets player, tree, score, lives and
/// timer statics, and loads scene Nivel7. It also sets nivelSiete, which Nivel8 checks.
/// </summary>
public class Nivel7 : MonoBehaviour {


	private BoxCollider2D presionar;
	public static bool nivelSiete = false;
	public static bool nivel = false; 

	
	/// <summary>
	/// This flag starts false, while the other selectors' gOver flags start true.
	/// </summary>
	public static bool gOverSiete = false;


	// Use this for initialization
	void Start () {
		presionar = GetComponent<BoxCollider2D> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Recomputed every frame from the previous level's unlock flag.
		if(Nivel6.nivelSeis == false) collider2D.enabled = false;
		else if(Nivel6.nivelSeis == true) collider2D.enabled = true;
		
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
			bool feedbackTouch = presionar.OverlapPoint(touchLocation);
			if(feedbackTouch){
				
				nivel=true;
				audio.Play();
				
			}
			
		}
	}
	
	
	void OnGUI(){
		
		if (nivel) {
			GUI.Box (new Rect (Screen.width/2-130, Screen.height/2-100, 220, 25), "Quieres Ir a la Cascada??");
			if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-70, 150, 50), "Si")){
				nivelSiete=true;
				Nivel1.gOverUno =false;
				Nivel2.gOverDos=false;
				Nivel3.gOverTres=false;
				Nivel4.gOverCuatro =false;
				Nivel5.gOverCinco=false;
				Nivel6.gOverSeis=false;
				Nivel8.gOverOcho=false;
				Nivel9.gOverNueve=false;
				Nivel10.gOverDiez=false;
				
				// This level's own flag is set after all others are cleared, leaving exactly this
				// one true among the listed gOver flags.
				gOverSiete =true;
				ControlAxel.transformacion=false;
				ControlAxel.pasaLvl=false;
				ControlAxel.gano = false;
				ControlVidaAxel.indicador = 0;
				ControlAxel.aguante=10;
				ControlAxel.desbloquea=false;
				ControlVidaArbol.indicador=0;
				// The tree's life and the two life indicators start from 10 and 0 on each new
				// attempt.
				Arbol.vidaArbol=10;
				
				
				GameManager.puntaje=0;
				GameManager.intentosVidas=3;
				TiempoJuego.timer=120;
				nivel=false;
				// The scene name must match the build settings entry, or loading fails.
				Application.LoadLevel("Nivel7");
				
				
			}
			if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-1, 150, 50), "No")){
				nivel=false;
				
			}
		}
		
		
	}

}
