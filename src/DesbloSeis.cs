using UnityEngine;

public class DesbloSeis : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Unlocks level six once level five was chosen and won; the lock image goes after one
		// second.
		if (ControlAxel.desbloquea && Nivel5.nivelCinco) {
			GameManager.nivel6Desblo = true;
			Destroy(gameObject, 1);
		}
		// Once unlocked, the lock is removed immediately on later visits.
		if(GameManager.nivel6Desblo){
			Destroy(gameObject);
		}
	}
}
