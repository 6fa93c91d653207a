using UnityEngine;

public class Arbol : MonoBehaviour {
	public static bool herido;
	public static bool gana;
	public static bool muerto;
	public Animator animacion;

	public static int vidaArbol = 10;

	void OnTriggerEnter2D(Collider2D colision){
		
		if(colision.tag=="poderEne" ){
			// Static and never floored at zero; a double hit can take it below 0.
			vidaArbol--;
			herido=true;
		}
		if(colision.tag=="Enemigo"){
			vidaArbol--;
			herido=true;
		}
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if(Nivel1.gOverUno){
			animacion.SetBool("Herido",herido);
			herido=false;
		}
		// At zero or below, as a double hit in one frame can pass zero.
		if(vidaArbol<=0){
			muerto=true;
		}
	}
}
