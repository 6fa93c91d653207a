using UnityEngine;

public class DesbloCinco : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {
		// Unlocks level five once level four was chosen and won; the lock image goes after one
		// second.
		if (ControlAxel.desbloquea && Nivel4.nivelCuatro) {
			GameManager.nivel5Desblo = true;
			Destroy(gameObject, 1);
		}
		// Once unlocked, the lock is removed immediately on later visits.
		if(GameManager.nivel5Desblo){
			Destroy(gameObject);
		}
	}
}
