/*
 * Moves its object up and down. It starts moving up, rises until it enters a Tope trigger, then
 * sinks until it enters a Suelo trigger.
 */
using UnityEngine;

public class MovSapwnEne : MonoBehaviour {
	public bool movimiento =false;
	public int velocidad=2;

	void OnTriggerEnter2D(Collider2D colision){
		if(colision.tag=="Tope"){
			movimiento=true;
		}
		if(colision.tag=="Suelo"){
			movimiento=false;
		}
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(movimiento){
			transform.Translate(Vector3.down * Time.deltaTime * velocidad);
		}
		else{
			transform.Translate(Vector3.up * Time.deltaTime * velocidad);
		}
	}
}
