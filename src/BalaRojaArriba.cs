/*
 * Mirror of the downward red projectile. It moves left, with an extra upward step during the
 * second half of each two-second cycle, and obeys the same collision tags and the shared flame
 * flag.
 */
using UnityEngine;

public class BalaRojaArriba : MonoBehaviour {

	public int velocidad=4;
	public bool colisionPoder;

	
	void OnTriggerEnter2D(Collider2D colision){

		if (colision.tag == "Player") {	
			Destroy(this.gameObject,0);
		}
		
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
		
		
		if(colisionPoder==true){
			colisionPoder=false;
			
		}else if(Time.time % 2 > 1){	
			transform.Translate(Vector3.left*Time.deltaTime*velocidad);			
			transform.Translate(Vector3.up*Time.deltaTime*velocidad);	
			
		}else{
			transform.Translate(Vector3.left*Time.deltaTime*velocidad);
		}
	}
	

}
