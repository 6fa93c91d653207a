using UnityEngine;

//Herramienta que se encarga de que, dependiendo del precionamiento del boton, el se lleva a cabo una secuencia.
public class Skip : MonoBehaviour
{
 
	/// <summary>
	/// Loads the "menu" scene when the box collider under this object is touched or held.
	/// </summary>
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
				// This fires on every frame of a held press, so the load can be requested more
				// than once before the scene changes.
				Application.LoadLevel("menu");
			}
        }
	}    
}
