/*
 * Turtle enemy that walks left, rolls each frame to throw a horn from its child spawn point, and
 * dies to flame hits that add to the score. A stone pickup by ControlAxel removes it at once. A
 * timer at zero or empty health plays the death animation and destroys it a second later. Touching
 * the tree holds it still in its attack animation until it is destroyed after four seconds.
 */
using UnityEngine;

public class EnemigoTortuga : MonoBehaviour {
	public Animator animacion;
	public bool muerto=false;
	public bool ataque=false;
	public bool quieto=false;
	private Transform spawnPoder;
	public Transform CuernoPrefab;
	private float rand;

	/// <summary>
	/// Each turtle's own, like the cloud's fields.
	/// </summary>
	public int velocidad=1;
	public int vida=7;
	public int unAtaque=1;

	void Awake () {
		spawnPoder = transform.FindChild("SpawnPoder");
		if(spawnPoder == null){
			Debug.LogError ("No hay Spawn!!!!");
		}
	}
	
	void OnTriggerEnter2D(Collider2D colision){
		// Under Nivel9.gOverNueve a flama hit also runs the next block, taking 6 health in all and
		// adding to the score twice.
		if(Nivel9.gOverNueve && colision.tag=="flama"){
			vida=vida-5;
			var obj = "Enemigo";
			GameManager.Sumapuntaje(obj);
		}
		if(colision.tag=="flama"){
			vida--;
			var obj = "Enemigo";
			GameManager.Sumapuntaje(obj);
		}
		if(colision.tag=="flamaGrande"){
			vida=vida-5;
			var obj = "Enemigo";
			GameManager.Sumapuntaje(obj);
		}
		if(colision.tag=="Player"){
		}
		if(colision.tag=="arbol"){
			quieto=true;
		}
		if(colision.tag=="Destructor"){
			Destroy (gameObject, 0f);
		}
	}
	// Use this for initialization
	void Start () {
		animacion = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		Comportamiento ();
	}
	void Comportamiento(){

		if(ControlAxel.agarraPiedra){
			Destroy (gameObject);
		}
		if(TiempoJuego.timer==0){
			velocidad=0;
			muerto=true;
			animacion.SetBool ("Muerto",muerto);
			collider2D.enabled = false;
			Destroy (gameObject, 1f);
		}
		if(vida<=0){
			velocidad=0;
			muerto=true;
			animacion.SetBool ("Muerto",muerto);
			collider2D.enabled = false;
			vida=7;
			muerto=false;
			unAtaque=1;
			Destroy (gameObject, 1f);
		}else{
			if(unAtaque==1){
				Ataquetortugas();
				unAtaque=2;
			}
			unAtaque=1;
		}
		// This runs after Ataquetortugas, so it overrides the speed of 1 that a missed roll
		// restores.
		if(quieto){
			velocidad=0;
			ataque=true;
			animacion.SetBool ("Ataque",ataque);
			Destroy (gameObject, 4f);
		}
		transform.Translate (Vector3.left * Time.deltaTime * velocidad);
	}
	void Ataquetortugas(){
		int x=1;
		// The int overload returns 1 to 20, so a horn is thrown on one roll in twenty.
		rand = Random.Range(1,21);
		if(rand==20){
			velocidad=0;
			ataque=true;
			animacion.SetBool("Ataque",ataque);
			if(x==1){
				Instantiate(CuernoPrefab,spawnPoder.position,spawnPoder.rotation);
				x++;
			}
		}
		else{
			x=1;
			velocidad=1;
			ataque=false;
			animacion.SetBool("Ataque",ataque);
		}
	}
}
