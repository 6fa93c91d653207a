/*
 * Moves this object left at 3.8 units per second, pausing for the first second of every four. It
 * is destroyed on touching the player, an arbol or a flame, or when TiempoJuego.timer is 0. A
 * flame hit sets Flama.colisionPoderes, which halts movement while it is true.
 */
using UnityEngine;

public class BolaRosa : MonoBehaviour {

	public float velocidad;
	public bool colisionPoder;

	void OnTriggerEnter2D(Collider2D colision){
		if(colision.tag == "Player"){
			Destroy (gameObject, 0f);
		}
		if(colision.tag == "arbol"){
			Destroy (gameObject, 0f);
		}
		if(colision.tag == "flama" || colision.tag == "flamaC"){
			velocidad = 0;
			Flama.colisionPoderes = true;
			Destroy (gameObject, 0f);
		}
	}


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		colisionPoder = Flama.colisionPoderes;
		
		if (colisionPoder) {
			colisionPoder = false;
		} else {
			if (Time.time % 4 < 1) {
				velocidad = 0;		
			} else {
				velocidad = 3.8f;		
			}
			this.transform.Translate (Vector3.left * Time.deltaTime * velocidad);
		}

		// Runs even while movement is halted, so the timer check still removes the object.
		if (TiempoJuego.timer == 0) {
			velocidad = 0;
			Destroy (gameObject, 0f);		
		}
	}
}
