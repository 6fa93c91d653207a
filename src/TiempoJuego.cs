using UnityEngine;

public class TiempoJuego : MonoBehaviour {
	public static bool gano;

	public GUIStyle customLabel;

	public static float timer = 120; 

	// Use this for initialization
	void Start () {
		// Tiempo first runs one second after Start and then once a second.
		InvokeRepeating ("Tiempo", 1, 1); 
	}
	
	// Update is called once per frame
	void Update () {

	}

	void Tiempo(){
		// The timer is decremented before the comparison, so starting at 120 the label reads 119
		// after one second and gano is set on the 120th tick; the exact comparison with 0 relies
		// on whole-number steps.
		if ((timer = timer - 1)== 0) {
			gano = true;
			audio.Play();
			// CancelInvoke stops every repeating call on this component, so the timer stays at 0.
			CancelInvoke ();
		}
	}
	//funcion ongui (pues para iniciar con ella)
	void OnGUI(){
		GUI.Label (new Rect (100, 10, 100, 20), "Tiempo: " +timer, customLabel);
	}
}
