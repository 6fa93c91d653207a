/*
 * Removes this object on scene start when GameManager.intentosVidas is 1 or 2.
 */
using UnityEngine;

public class vidasIntentosD : MonoBehaviour {

	void Start () {
		if(GameManager.intentosVidas == 2 || GameManager.intentosVidas == 1 ){
			Destroy(gameObject, 0);
		}
	}

	void Update () {
	
	}
}
