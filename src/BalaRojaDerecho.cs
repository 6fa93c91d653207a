/*
 * Red projectile that only travels straight left at an integer speed. It is destroyed on flame,
 * player or Destructor contact, and freezes while Flama.colisionPoderes is true.
 */
using UnityEngine;

public class BalaRojaDerecho : MonoBehaviour {

	public int velocidad=4;
	public bool colisionPoder;

	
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
		
		
		// Unlike the other red variants this one has no time-based diagonal branch.
		if(colisionPoder==true){
			colisionPoder=false;
			
		}else{
				transform.Translate(Vector3.left * Time.deltaTime * velocidad);			
		}
	}
	


}
