/*
 * Cloud enemy that drifts left, may drop a pink ball from its child spawn point, and takes flame
 * damage that adds to the score. Comportamiento runs each frame. A timer at zero or empty health
 * plays the death animation and destroys it a second later. Touching the tree freezes it on an
 * attack sprite for eight seconds. Otherwise AtaqueNube rolls for an attack, and the cloud then
 * moves at its current speed.
 */
using UnityEngine;

public class EnemigoNube : MonoBehaviour {
	/// <summary>
	/// Needs at least three sprites, because indexes 0 and 2 are used.
	/// </summary>
	public Sprite[] enemigoNube;
	private Transform spawnPoder;
	private SpriteRenderer spriteRender;
	public Transform BolaRosaPrefab;
	public bool ataque=false;
	public bool muerto=false;
	private float rand;
	public Animator animacion;
	/// <summary>
	/// Each cloud's own speed, health and attack latch.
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
		if(Nivel9.gOverNueve && colision.tag=="flama"){
			vida=vida-2;
			var obj = "Enemigo";
			GameManager.Sumapuntaje(obj);
		}
		if(colision.tag=="flama"){
			vida--;
			var obj = "Enemigo";
			GameManager.Sumapuntaje(obj);
		}
		if(colision.tag=="flamaC"){
			vida=vida-3;
			var obj = "Enemigo";
			GameManager.Sumapuntaje(obj);
		}
		if(colision.tag=="Player"){
		}
		if(colision.tag=="arbol"){
			ataque=true;
		}
		if(colision.tag=="Destructor"){
			Destroy (gameObject, 0f);
		}
	}
	// Use this for initialization
	void Start () {
		spriteRender = GetComponent<SpriteRenderer> ();
		animacion = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		Comportamiento ();
	}
	void Comportamiento(){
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
			// Health goes back to 7 as the cloud dies; it is destroyed a second later.
			vida=7;
			collider2D.enabled = false;
			muerto=true;
			Destroy (gameObject, 1f);
		}else if(ataque){
			velocidad=0;
			spriteRender.sprite = enemigoNube[0];
			Destroy (gameObject, 8f);
		}
		else{
			if(unAtaque==1){
				AtaqueNube();
				unAtaque=2;
			}
			// Resetting to 1 here means AtaqueNube runs on every frame that reaches this branch.
			unAtaque=1;
		}
		transform.Translate (Vector3.left * Time.deltaTime * velocidad);
	}
	void AtaqueNube(){
		// The int overload gives 1 to 209, so an attack comes on one roll in 209. The next missed
		// roll restores speed 1 and sprite 2.
		rand = Random.Range(1,210);
		if(rand==209){
			velocidad=0;
			spriteRender.sprite = enemigoNube[0];
			if(unAtaque==1){
				Instantiate(BolaRosaPrefab,spawnPoder.position,spawnPoder.rotation);
				unAtaque++;
			}
		}
		else{
			unAtaque=1;
			velocidad=1;
			spriteRender.sprite = enemigoNube[2];
		}
	}
}
