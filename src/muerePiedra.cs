/*
 * Destroys this object when a Player-tagged collider touches it.
 */
using UnityEngine;

public class muerePiedra : MonoBehaviour {



	void Start () {
	
	}

	void OnTriggerEnter2D(Collider2D colision){ 
		if(colision.tag == "Player"){
			Destroy(this.gameObject);
		}
	}

	void Update () {
	
	}
}
