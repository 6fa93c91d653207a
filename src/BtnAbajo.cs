/*
 * Each frame, sets the static flag moviendoseAbajo to whether a press lies inside this object's
 * box collider. ControlAxel reads the flag to move down.
 */
using UnityEngine;

public class BtnAbajo : MonoBehaviour {

	//-----------------------------Flecha Abajo
	private BoxCollider2D presionar;

	public static bool moviendoseAbajo;

	// Use this for initialization
	void Start () {
		// tocandoPantalla uses this collider every frame, so it must exist on this object.
		presionar = GetComponent<BoxCollider2D>();		
	}
	
	// Update is called once per frame
	void Update () {
		tocandoPantalla();
	}
	
	void tocandoPantalla(){
		int TotalTouchDown=0;
		// Only touches still in contact count; ended or canceled ones are ignored.
		foreach(Touch touch in Input.touches){
			if(touch.phase!=TouchPhase.Ended && touch.phase != TouchPhase.Canceled){
				TotalTouchDown ++;
			}
		}
		
		if(TotalTouchDown > 0 || Input.GetMouseButton(0)){
			Vector3 mousePos;
			// Tests Input.mousePosition in world space, with z dropped, rather than each touch's
			// own position.
			mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Vector2 touchPos = new Vector2(mousePos.x,mousePos.y);
			
			bool pressCheck = presionar.OverlapPoint(touchPos);
			if (pressCheck){
				moviendoseAbajo = true;
			}else{
				moviendoseAbajo = false;
			}
		}else{
			// With nothing pressed the flag clears, so movement stops on release.
			moviendoseAbajo = false;
		}
		
	}
}
