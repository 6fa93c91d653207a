using UnityEngine;

public class DesbloNueve : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Unlocks level nine once level eight was chosen and won; the lock image goes after one
		// second.
		if (ControlAxel.desbloquea && Nivel8.nivelOcho) {
			GameManager.nivel9Desblo = true;
			Destroy(gameObject, 1);
		}
		// Once unlocked, the lock is removed immediately on later visits.
		if(GameManager.nivel9Desblo){
			Destroy(gameObject);
		}
	}
}
