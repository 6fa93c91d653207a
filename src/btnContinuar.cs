/*
 * Polls each frame for a press over its box collider. If a save marked continuo, it loads the Mapa
 * scene; otherwise it raises noContinuo, which OnGUI shows as a message until Ok clears it.
 */
using UnityEngine;

public class btnContinuar : MonoBehaviour {

	private BoxCollider2D presionar;
	public static bool continuo;
	public static bool noContinuo;
	public static btnGuardar cargoG;
	public Font letra;

	void Start () {
		presionar = GetComponent<BoxCollider2D> ();
	}

	void Update () {
		tocandoPantalla ();
	}
	void tocandoPantalla(){
		int cuantosToques = 0;
		foreach (Touch toque in Input.touches) {
			if(toque.phase != TouchPhase.Ended && toque.phase != TouchPhase.Canceled)
				cuantosToques ++;
		}
		
		if(cuantosToques > 0 || Input.GetMouseButton(0)){
			// The tested point is always the mouse position, also when the press came from a
			// touch.
			Vector3 posicionTocada = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			Vector2 aCoordenada = new Vector2(posicionTocada.x,posicionTocada.y);
			bool tocado = presionar.OverlapPoint( aCoordenada );
			
			if(tocado){
				if(continuo){
					RegresarPrincipal.regreso = false;
					Application.LoadLevel("Mapa");
				}
				else{
					noContinuo = true;
				}
			}
		}
	}
	void OnGUI(){
		GUI.skin.box.font = letra;
		GUI.skin.button.font = letra;
		if(noContinuo){
			GUI.Box(new Rect((Screen.width/2)-140,(Screen.height/2)-100,222,25),"No hay nada guardado");
			if(GUI.Button(new Rect((Screen.width/2)-100,(Screen.height/2)-70,150,50),"Ok")){
				noContinuo = false;
			}
		}
	}
}
