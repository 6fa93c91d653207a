using UnityEngine;

/// <summary>
/// A tappable box that returns to the menu scene. If the static regreso is already true, a press
/// loads the menu at once. Otherwise the press opens a dialog: one button closes it, the other
/// clears JuegoNuevo.juegoNuevo and then loads the menu.
/// </summary>
public class RegresarPrincipal : MonoBehaviour {

	private BoxCollider2D presionar;
	/// <summary>
	/// Instance flag controlling the dialog; unlike the level selectors' static flag, it is not
	/// shared.
	/// </summary>
	private bool regresar = false;
	/// <summary>
	/// Static, so another class can set it to skip the dialog.
	/// </summary>
	public static bool regreso= false;

	/// <summary>
	/// Assigned in the Inspector.
	/// </summary>
	public Font letra;

	// Use this for initialization
	void Start () {
		presionar = GetComponent<BoxCollider2D> ();
	}
	
	// Update is called once per frame
	void Update () {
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
				
				// When regreso is true the menu loads straight away and the dialog never appears.
				if(regreso){
					Application.LoadLevel("menu");
					
					
				}else{
					regresar = true;
				}
				
				
				
			}
			
		}
	}

	void OnGUI(){
		
		if (regresar){
			GUI.Box (new Rect (Screen.width/2-140, Screen.height/2-100, 250, 25),"Guarda antes de Salir" );	
			if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-70, 160, 50), "Muy bien")){
				// Only hides the dialog, leaving the player in the current scene.
				regresar = false;
				
			}
			if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-1, 160, 50), "No quiero guardar")){
				// Cleared before loading the menu.
				JuegoNuevo.juegoNuevo = false;
				Application.LoadLevel("menu");
			}

		}
		
	}
}
