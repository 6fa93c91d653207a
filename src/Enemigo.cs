/*
 * Ground enemy that walks left and loses health to the player's flames, adding to the score on
 * each hit. It also fires its power from a child spawn point on a timer that reschedules itself.
 * Reaching the tree switches it to an attack animation. Death, the attack or a timer at zero stops
 * it and schedules its destruction.
 */
using UnityEngine;

public class Enemigo : MonoBehaviour  {
	public bool ataque= false;	
	public int velocidad=2;	//velocidad
	public int vida=4;	//vida
	/// <summary>
	/// Static, so every Enemigo shares it; this class sets it but never clears it.
	/// </summary>
	public static bool muerto=false;	//booleano muerto
	public Animator animacion;	//animador
	public GameObject[] obj;  
	private Transform spawnPoder;
	public Transform PoderEnemigoPrefab;
	public float Min = 2f;//rango de minimo de spawn
	public float Max = 3f;	//rango de maximo de spawn
	
	void Awake () {//busqueda de spawn y mensaje de ayuda
		
		ataque = false;
		spawnPoder = transform.FindChild("SapwnPoder");
		if(spawnPoder == null){
			Debug.LogError ("No hay spawn!!!");
		}
	}
	
	
	void OnTriggerEnter2D(Collider2D colision){
		// With Nivel9.gOverNueve set, a flama hit runs this block and the next, so health drops by
		// 3 and the score is added twice.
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
		
		if(colision.tag=="flamaAzul"){
			vida=vida-2;
			var obj = "Enemigo";
			GameManager.Sumapuntaje(obj);
		}
		// flamaGrande deals 1 damage while Nivel3.gOverTres is set, otherwise 3.
		if(Nivel3.gOverTres){
			if(colision.tag=="flamaGrande"){
				vida--;
				var obj = "Enemigo";
				GameManager.Sumapuntaje(obj);
			}
		}
		else if (colision.tag=="flamaGrande"){
			vida=vida-3;
			var obj = "Enemigo";
			GameManager.Sumapuntaje(obj);
		}
		
		if(colision.tag=="flamaVerde"){
			vida--;
			var obj = "Enemigo";
			GameManager.Sumapuntaje(obj);
		}
		if(colision.tag=="flamaC"){
			vida=vida-4;
			var obj = "Enemigo";
			GameManager.Sumapuntaje(obj);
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
		Spawn ();
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (Vector3.left * Time.deltaTime * velocidad);
		
		
		if(vida<=0){
			velocidad=0;
			muerto=true;
			animacion.SetBool ("Muerto",muerto);
			collider2D.enabled = false;
			Destroy (gameObject, 1f);
		}
		if(ataque){
			velocidad=0;
			animacion.SetBool("Ataque",ataque);
			Destroy (gameObject, 2f);
		}
		if(TiempoJuego.timer==0){
			velocidad=0;
			muerto=true;
			animacion.SetBool ("Muerto",muerto);
			collider2D.enabled = false;
			Destroy (gameObject, 1f);
		}
	}

	void Spawn(){
		// The int overload returns 0, 1 or 2, so a power spawns on two rolls in three. Invoke then
		// calls this method again after a random delay between Min and Max, 2 to 3 seconds by
		// default.
		float rand = Random.Range(0,3);
		if(rand>=1){
			Instantiate(PoderEnemigoPrefab,spawnPoder.position,spawnPoder.rotation);
		}
		Invoke ("Spawn",Random.Range(Min,Max));
	}
}
