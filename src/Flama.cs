/*
 * Player flame that flies right and is removed after three seconds. Hitting an enemy power sets
 * the static colisionPoderes, which stops the flame and plays its collision animation before it is
 * destroyed a second later.
 */
using UnityEngine;

public class Flama : MonoBehaviour {
	public static bool colisionPoderes;
	public Animator animacion;
	public int velocidad=5;

	void OnTriggerEnter2D(Collider2D colision){

		if(colision.tag=="poderEne" ){
			colisionPoderes=true;
		}
		else {
			// Any other tag clears the shared flag.
			colisionPoderes = false;
		}
		if(colision.tag=="Enemigo"){
			Destroy (gameObject);
		}
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(colisionPoderes){
			velocidad=0;
			animacion.SetBool("PoderesCol",colisionPoderes);
			colisionPoderes=false;
			collider2D.enabled = false;
			Destroy(gameObject, 1f);
		}
		else{
			transform.Translate (Vector3.right * Time.deltaTime* velocidad);
			Destroy (gameObject, 3f);
		}
	}
}
