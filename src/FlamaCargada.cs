/*
 * Tracks a press held on this object's circle collider. While a touch or the left mouse button is
 * down over it, cargada is set and tiempoTap counts frames; letting go resets both.
 */
using UnityEngine;

public class FlamaCargada : MonoBehaviour {

	private CircleCollider2D presionar;
	public static bool cargada;
	public static int tiempoTap;

	// Use this for initialization
	void Start () {
		presionar = GetComponent<CircleCollider2D> ();
	
	}
	
	// Update is called once per frame
	void Update () {
		tocandoPantalla ();
	}
	void tocandoPantalla () {
		int fingerCount = 0;
		foreach (Touch touch in Input.touches){
			if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled){
				fingerCount++;	
			}
		}
		
		if(fingerCount > 0  || Input.GetMouseButton(0)){
			Vector3 v = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			Vector2 touchPosition = new Vector2(v.x, v.y);
			bool estaIngresado = presionar.OverlapPoint(touchPosition);
			// A press outside the collider leaves both values as they were.
			if(estaIngresado){
				cargada = true;
				tiempoTap++;
				if(tiempoTap==80){
					Debug.Log ("tiempo "+tiempoTap);
				}
			}
		}
		else {
			tiempoTap = 0;
			cargada = false;
		}
	}
}
