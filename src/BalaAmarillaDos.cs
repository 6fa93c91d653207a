/*
 * Same flame, player and Destructor handling as the first yellow projectile but at a slower
 * default speed, 4.7 instead of 5.3 units per second. Movement stops while Flama.colisionPoderes
 * is true.
 */
using UnityEngine;

public class BalaAmarillaDos : MonoBehaviour {

	public float velocidad = 4.7f;
	public bool colisionPoder = false;
		

	
	void OnTriggerEnter2D(Collider2D colision){
		
		if (colision.tag == "flama") {	
			// Zeroing the speed stops any movement before the object is removed at the end of the
			// frame.
			velocidad=0;
			Flama.colisionPoderes=true;
			Destroy(this.gameObject,0);
		}
		
		if (colision.tag == "flamaC") {	
			velocidad=0;
			Flama.colisionPoderes=true;
			Destroy(this.gameObject,0);
		}
		
		if (colision.tag == "Player") {	
			Destroy(this.gameObject,0);
		}
		
		if (colision.tag == "Destructor") {	
			Destroy(this.gameObject,0);
		}
		
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		colisionPoder = Flama.colisionPoderes;
		
		
		// The copy is refreshed from the static flag every frame, so resetting it here only lasts
		// until the next Update.
		if(colisionPoder==true){
			colisionPoder=false;
			
		}else{
			transform.Translate(Vector3.left*Time.deltaTime*velocidad);	
		}    
	}

}
