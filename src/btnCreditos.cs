using UnityEngine;

public class BtnCreditos : MonoBehaviour {

	private BoxCollider2D presionar;

	// Use this for initialization
	void Start () {
		//para que detecte la pantalla
		presionar = GetComponent<BoxCollider2D> ();
	}
	
	// Update is called once per frame
	void Update () {
		tocandoPantalla ();
	}
	//funcion tocado pantalla
	void tocandoPantalla(){

		//Variable cuenta de tocando pantalla es cero (cuenta los dedos)
		int tocando = 0;
		
		//para conocer cada uno de los dedos en el array
		foreach (Touch dedo in Input.touches) {
			if(dedo.phase != TouchPhase.Canceled && dedo.phase != TouchPhase.Ended){
				tocando++;
			}
		}

		//si debo tocar la pantalla o el mouse de la computadora
		if(tocando > 0 | Input.GetMouseButton(0)){
			//convertimos la posicion de la camara en un punto de mundo 2d
			Vector3 screenToWorldPointPosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			//creando un nuevo vector 2 
			Vector2 tocamos = new Vector2(screenToWorldPointPosition.x, screenToWorldPointPosition.y);

			//para que detecte el toque con el collider
			bool presionando = presionar.OverlapPoint(tocamos);

			//si presiona nos mandara a la escena deseada
			if(presionando){
				// The scene is loaded while the press is held, so it is requested on the first
				// frame the point lies inside the collider.
				Application.LoadLevel("Creditos");
			}
		}
	}
}
