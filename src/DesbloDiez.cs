using UnityEngine;

public class DesbloDiez : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Unlocks level ten once level nine was chosen and won; the lock image goes after one
		// second.
		if (ControlAxel.desbloquea && Nivel9.nivelNueve) {
			GameManager.nivel10Desblo = true;
			Destroy(gameObject, 1);
		}
		// Once unlocked, the lock is removed immediately on later visits.
		if(GameManager.nivel10Desblo){
			Destroy(gameObject);
		}
	}
}
