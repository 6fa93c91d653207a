/*
 * Moves a red projectile left, stepping diagonally down-left during alternate seconds. It is
 * destroyed on touching Player, flama, flamaC or Destructor triggers, and flame hits set the
 * shared Flama.colisionPoderes flag.
 */
using UnityEngine;

public class BalaRojaAbajo : MonoBehaviour {

	/// <summary>
	/// Integer speed, so the Inspector only accepts whole units per second.
	/// </summary>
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
			transform.Translate(Vector3.down*Time.deltaTime*velocidad);	
			
		}else{
			transform.Translate(Vector3.left*Time.deltaTime*velocidad);
		}
	}
	

}
