using UnityEngine;

public class DesbloOcho : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Unlocks level eight once level seven was chosen and won; the lock image goes after one
		// second.
		if (ControlAxel.desbloquea && Nivel7.nivelSiete) {
			GameManager.nivel8Desblo = true;
			Destroy(gameObject, 1);
		}
		// Once unlocked, the lock is removed immediately on later visits.
		if(GameManager.nivel8Desblo){
			Destroy(gameObject);
		}
	}
}
