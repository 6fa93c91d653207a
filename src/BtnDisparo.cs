/*
 * Reports through the static dispara whether a press lies on this object's circle collider. It
 * counts in numFlama how many consecutive frames the press has lasted.
 */
using UnityEngine;

public class BtnDisparo : MonoBehaviour {

	//-----------------------------Boton Disparo
	private CircleCollider2D presionar;

	public static bool dispara;
	public static int numFlama;
	
	// Use this for initialization
	void Start () {
		presionar = GetComponent<CircleCollider2D>();		
	}
	
	// Update is called once per frame
	void Update () {
		tocandoPantalla();
	}
	
	void tocandoPantalla(){
		int TotalTouchDown=0;
		foreach(Touch touch in Input.touches){
			if(touch.phase!=TouchPhase.Ended && touch.phase != TouchPhase.Canceled){
				TotalTouchDown ++;
			}
		}
		
		if(TotalTouchDown > 0 || Input.GetMouseButton(0)){
			Vector3 mousePos;
			mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Vector2 touchPos = new Vector2(mousePos.x,mousePos.y);
			
			bool pressCheck = presionar.OverlapPoint(touchPos);
			if (pressCheck){
				dispara = true;
				// On the first pressed frame numFlama is 1, on the next it is 2. ControlAxel fires
				// only when it equals 1, so holding gives one shot.
				numFlama++;
			}else{
				// Sliding off the circle resets the count, so the next press starts again at 1.
				numFlama = 0;
				dispara=false;
			}
		}else{
			// Releasing also resets the count, so each new press can fire again.
			numFlama = 0;
			dispara=false;
		}
		
	}
}
