using UnityEngine;

public class DesbloTres : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (ControlAxel.desbloquea && Nivel2.nivelDos) {
			GameManager.nivel3Desblo = true;
			Destroy(gameObject, 1);
		}
		if(GameManager.nivel3Desblo){
			Destroy(gameObject);
		}
	}
}
