using UnityEngine;

public class DesbloCuatro : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Unlocks level four once level three was chosen and won; the lock image goes after one
		// second.
		if (ControlAxel.desbloquea && Nivel3.nivelTres) {
			GameManager.nivel4Desblo = true;
			Destroy(gameObject, 1);
		}
		// Once unlocked, the lock is removed immediately on later visits.
		if(GameManager.nivel4Desblo){
			Destroy(gameObject);
		}
	}
}
