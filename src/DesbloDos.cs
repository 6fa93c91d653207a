using UnityEngine;

public class DesbloDos : MonoBehaviour {
	

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Unlocks level two once level one was chosen and won; the lock image goes after one
		// second.
		if (ControlAxel.desbloquea && Nivel1.nivelUno) {
			GameManager.nivel2Desblo = true;
			Destroy(gameObject, 1);
		}
		// Once unlocked, the lock is removed immediately on later visits.
		if(GameManager.nivel2Desblo){
			Destroy(gameObject);
		}
	}
}
