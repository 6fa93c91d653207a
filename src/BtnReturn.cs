/*
 * Loads the scene named menu when a touch or left mouse press lands inside this object's box
 * collider.
 */
using UnityEngine;

public class BtnReturn : MonoBehaviour {

	//-----------------------------Return
	private BoxCollider2D presionar;

	// Use this for initialization
	void Start () {
		presionar = GetComponent<BoxCollider2D>();		
	}
	
	// Update is called once per frame
	void Update () {
		tocandoPantalla ();
	}
	
	void tocandoPantalla(){
		// Only touches still in contact count; ended or canceled ones are ignored.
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
			
			// The world-space press point is tested against the box; presses outside it do
			// nothing.
			bool pressCheck = presionar.OverlapPoint(touchPos);
			if (pressCheck){
				Application.LoadLevel("menu");	
			}
		}
	}
}
