using UnityEngine;

public class VidasIntentos : MonoBehaviour {

	// Use this for initialization
	void Start () {
		//si el intento en el juego vale 1 que destruya el corazon de vidas
		if (GameManager.intentosVidas == 1) {
			// With a single attempt left the lives heart is destroyed as soon as it starts.
			Destroy (gameObject, 0);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
