/*
 * Removes itself as soon as a collider tagged Player enters its trigger.
 */
using UnityEngine;

public class Piedra : MonoBehaviour {
	void OnTriggerEnter2D(Collider2D colision){
		if(colision.tag=="Player"){
			Destroy (gameObject, 0f);
		}
	}
	// Use this for initialization
	void Start () {
		
	}
}
