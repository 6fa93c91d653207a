using UnityEngine;

/// <summary>
/// Shows the score from GameManager.puntaje on this object's TextMesh.
/// </summary>
public class VerPuntaje : MonoBehaviour {
	
	/// <summary>
	/// Static, so only one VerPuntaje can exist per scene; the last Start wins.
	/// </summary>
	public static TextMesh texto;

	// Use this for initialization
	void Start () {
	
			texto = GetComponent<TextMesh>();	

	}
	
	// Update is called once per frame
	void Update () {
	
		MuestraPuntaje ();
	}

	public static void MuestraPuntaje(){

		// Called every frame, so the text never lags the score.
		texto.text = "Score: "+GameManager.puntaje;
		
	}

}
