/*
 * Each frame, while a touch is active or the left mouse button is held, loads the "Creditos" scene
 * if the pointer lies inside this object's box collider.
 */
using UnityEngine;

public class continuarFinal : MonoBehaviour {
	BoxCollider2D presionar;
	void Start () {
		presionar = gameObject.GetComponent<BoxCollider2D>();
	}
	
	void Update () {
		tocandoPantalla();
	}
	
	void tocandoPantalla(){
		int nTouch = 0;
		foreach (Touch touch in Input.touches) {
			// Lifted or canceled touches are not counted as presses.
			if(touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled){
				nTouch++;
			}
		}

		if(nTouch>0 || Input.GetMouseButton(0)){						
			// The hit test uses the mouse position, not the touch positions.
			Vector3 worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Vector2 v = new Vector2(worldPos.x, worldPos.y);
			bool activo = presionar.OverlapPoint(v);
			
			if(activo){
				Application.LoadLevel("Creditos");
			}
		}
	}
}
