/*
 * Quits the application as soon as a mouse press or active touch falls inside this object's
 * BoxCollider2D, testing the pointer position in world space every frame.
 */
using UnityEngine;

public class Salir : MonoBehaviour
{
 
	private BoxCollider2D presionar;

	void Start()
	{
		presionar=GetComponent<BoxCollider2D>();
	}

	void Update() {

        tocandoPantalla();		
        
	}

	void tocandoPantalla(){
		int nTouch=0;
		foreach(Touch t in Input.touches){
			if (t.phase != TouchPhase.Ended && t.phase !=TouchPhase.Canceled ) {
				nTouch ++;
			}
		}
		if(nTouch>0 || Input.GetMouseButton(0)){
			Vector3 wp= Camera.main.ScreenToWorldPoint(Input.mousePosition);
		    Vector2 touch=new Vector2 (wp.x,wp.y);
			
			bool tapCheck=presionar.OverlapPoint(touch);
			if(tapCheck){
				Application.Quit();
			}
        }
	}    
}
