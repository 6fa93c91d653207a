/*
 * Moves a projectile left each frame and destroys it on touching a trigger tagged flama, flamaC,
 * Player or Destructor; flame hits also raise the static Flama.colisionPoderes flag that other
 * bullets read.
 */
using UnityEngine;

public class BalaAmarilla : MonoBehaviour {

	public float velocidad = 5.3f;
	public bool colisionPoder = false;
	

	void OnTriggerEnter2D(Collider2D colision){
		
		if (colision.tag == "flama") {	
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
				
		
		// While the shared flag is true the bullet does not move; clearing this local copy leaves
		// the static flag unchanged.
		if(colisionPoder==true){
			colisionPoder=false;
			
		}else{
			transform.Translate(Vector3.left*Time.deltaTime*velocidad);	
		}
	}



}
