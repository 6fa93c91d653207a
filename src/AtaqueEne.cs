/*
 * Moves an enemy projectile left each frame and removes it when it touches the player, the tree, a
 * flame of any listed tag or a Destructor. Flame hits also set the static Flama.colisionPoderes,
 * which every projectile reads in Update and then destroys itself, and a game timer at zero clears
 * them all too.
 */
using UnityEngine;

public class AtaqueEne : MonoBehaviour {
	public bool colisionPoder;
	public float velocidad=3.8f;

	void OnTriggerEnter2D(Collider2D colision){
		
		if(colision.tag=="Player" ){
			Destroy (gameObject, 0f);
		}
		if(colision.tag=="arbol"){
			Destroy (gameObject, 0f);
		}
		if(colision.tag=="flama"){
			velocidad=0.0f;
			Flama.colisionPoderes=true;
			Destroy (gameObject, 0f);
		}
		if(colision.tag=="flamaAzul"){
			velocidad=0.0f;
			Flama.colisionPoderes=true;
			Destroy (gameObject, 0f);
		}
		if(colision.tag=="flamaGrande"){
			velocidad=0.0f;
			Flama.colisionPoderes=true;
			Destroy (gameObject, 0f);
		}
		if(colision.tag=="flamaVerde"){
			velocidad=0.0f;
			Flama.colisionPoderes=true;
			Destroy (gameObject, 0f);
		}
		if(colision.tag=="flamaC"){
			velocidad=0.0f;
			Flama.colisionPoderes=true;
			Destroy (gameObject, 0f);
		}
		if(colision.tag=="Destructor"){
			Destroy (gameObject, 0f);
		}
	}
	void Start () {
		// On level ten, projectiles start faster: 4.2 instead of 3.8 units per second.
		if(GameManager.nivelDiez){
			velocidad= 4.2f;

		}

	}
	
	// Update is called once per frame
	void Update () {
		colisionPoder = Flama.colisionPoderes;
		if(colisionPoder){
			Destroy(gameObject,0f);
			colisionPoder=false;
		}
		else {
			transform.Translate (Vector3.left * Time.deltaTime*velocidad);
		}
		if(TiempoJuego.timer==0){
			velocidad=0.0f;
			Destroy(gameObject,0f);

		}
	}
	
}
