/*
 * Moves this object left in timed bursts and destroys it when it touches the player, a Destructor
 * or a flame. A flame hit sets Flama.colisionPoderes, which halts movement while it is true.
 */
using UnityEngine;

public class BolaAmarilla : MonoBehaviour {

	public float velocidad;

	public bool colisionPoder;

	void OnTriggerEnter2D(Collider2D colision){
		if(colision.tag == "Player" || colision.tag == "Destructor"){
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
						// Pauses for the first second of every four: at 4.5 s, 4.5 % 4 = 0.5, so
						// the speed is 0.
						if (Time.time % 4 < 1) {
								velocidad = 0;		
						} else {
								velocidad = 4.8f;		
						}

						// In the first second of every two, the object also steps left and down.
						// At 6.5 s this gives double the leftward motion plus a drop.
						if (Time.time % 2 < 1) {
								this.transform.Translate (Vector3.left * Time.deltaTime * velocidad);
								this.transform.Translate (Vector3.down * Time.deltaTime * velocidad);
						}		         
						this.transform.Translate (Vector3.left * Time.deltaTime * velocidad);
				}
	}
}
