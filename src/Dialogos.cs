using UnityEngine;

public class Dialogos : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		GameManager.inicioG = false;
		TiempoJuego.gano = false;
		// Destroy is scheduled again every frame while the object lives; the flag resets above
		// also repeat each frame until it is removed.
		Destroy (gameObject, 2f);
	}
}
