using UnityEngine;

public class DesbloSiete : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Level six is tracked by ControlAxelLvlSeis, so its win is read there rather than from
		// ControlAxel.
		if (ControlAxelLvlSeis.desbloquea && Nivel6.nivelSeis) {
			GameManager.nivel7Desblo = true;
			Destroy(gameObject, 1);
		}
		// Once unlocked, the lock is removed immediately on later visits.
		if(GameManager.nivel7Desblo){
			Destroy(gameObject);
		}
	}
}
