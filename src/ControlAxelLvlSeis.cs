using UnityEngine;

public class ControlAxelLvlSeis : MonoBehaviour {
	
	public GUIStyle custom;
	public Animator animacion;
	/// <summary>
	/// Static flags are shared with other scripts and persist across scene loads.
	/// </summary>
	public static bool pasaLvl,salTortuga, esRojo, disparo, arriba, abajo, herido, muerto, gano, transformacion, desbloquea;
	public bool muevete;
	
	
	public static bool salFlama = true;
	public static int cuentaFlama;
	public bool noSaleFlama;
	public static int noFlamas;

	
	//Para la cantidad de vida
	public static int velocidad = 3;
	/// <summary>
	/// Not reset on scene load, so the first stone spawns at most once per run of the game.
	/// </summary>
	public static int unaPiedra = 1;
	public static int aguante = 10;
	
	//Para alternar los rayos normal y cargado
	public static int flamas;

	
	public Transform piedraPrefab;

	
	public GameObject[] obj;
	
	// Prefab of the Shot that will leave the turret
	public Transform flamaAxelPrefab;
	public Transform flamaAxelRojoPrefab;
	// Spawn from where shots will come
	private Transform spawnFuego;
	private Transform spawnPiedra;
	
	// Velocidad
	public float Min = 2f;
	public float Max = 3f;
	
	// Solo para que encuentre el spawn sino sale este error
	void Awake(){
		spawnFuego = transform.FindChild ("SpawnFlama");
		if (spawnFuego == null)
						Debug.LogError ("No hay spawn!!!");
		spawnPiedra = transform.FindChild ("SpawnPiedra");
		if (spawnPiedra == null)
						Debug.Log ("No hay piedra");
	}
	
	// Colisión entre jugador y bala enemiga
	void OnTriggerEnter2D(Collider2D colision){
		if (colision.tag == "poderEne") {
				aguante--;
				herido = true;				
		}
		if (colision.tag == "Enemigo") {
				aguante--;
				herido = true;		
		}	
		// Picking up this stone switches touch shots to the red prefab via esRojo.
		if (colision.tag == "piedraSeis") {
				transformacion = true;
				esRojo = true;
				Debug.Log ("rojo "+esRojo);
		}
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		//Para que salga la primera piedra, la segunda depende de la alerta de la tortuga
		if (aguante == 7 && unaPiedra == 1) {
				Instantiate (piedraPrefab, spawnPiedra.position, spawnPiedra.rotation);
				unaPiedra = unaPiedra + 1;
				salTortuga = true;
		}else 
		if (Arbol.vidaArbol == 7 && unaPiedra == 1) {
			Instantiate (piedraPrefab, spawnPiedra.position, spawnPiedra.rotation);
			unaPiedra ++;
			salTortuga = true;
		}
		
		
		//Este es el nivel 6
		if (TiempoJuego.gano == true ) {
				gano = true;
				pasaLvl = true;
				TiempoJuego.gano = false;

				Camera.main.audio.Stop ();
				this.audio.Play ();
		}
		
		//Este es para la transformacion
		//Este es el nivel 6
		animacion.SetBool ("Gano", gano);
		gano = false;
		
		
		//--------------------------------------------------------------------
		//Este boton se activa siempre y cuando no se encuentre disparando
		//el nuevo personaje solo tiene un disparo
		//Boton disparo sigue igual
		if (Input.GetKeyDown ("right") && salFlama) {
				disparo = true;
				animacion.SetBool ("Disparo", disparo);
				Instantiate (flamaAxelPrefab, spawnFuego.position, spawnFuego.rotation);
				noFlamas ++;
		} else {
				disparo = false;
				animacion.SetBool ("Disparo", disparo);		
		}
	//Esto es para que de una flama ya no salga y que cada tres se active
		if (noFlamas == 4) {
			salFlama = false;
			if(Time.time % 3 < 1){
				noFlamas = 0;
				salFlama = true;
			}
		}
		//------------------------------------------------------------------
		//Control teclado
		
		if (Input.GetKey ("w")){
				transform.Translate(Vector3.up * Time.deltaTime*velocidad);
				arriba = true;
				animacion.SetBool("Arriba",arriba);
		}else if (Input.GetKey ("s")){
				transform.Translate(Vector3.down * Time.deltaTime*velocidad);
				abajo = true;
				animacion.SetBool("Abajo",abajo);
		}else{
				abajo = false;
				animacion.SetBool ("Abajo", abajo);
				arriba = false;
				animacion.SetBool ("Arriba", arriba);
		}
		// Cleared after sending, so Herido reflects only a hit since the last frame.
		animacion.SetBool ("Herido", herido);
		herido = false;
		if (aguante <= 0) {
				muerto = true;
				animacion.SetBool ("Muerto", muerto);
		}
		
		//--------------------------------------------
		if (transformacion) {
						animacion.SetBool ("Transforma", transformacion);
						transformacion = false;
				}
		
		//-------------------------------------------------
		//Control botones----------
		muevete = BtnArriba.moviendoseArriba;
		moviendoseArriba (muevete);
		muevete = BtnAbajo.moviendoseAbajo;
		moviendoseAbajo (muevete);
		muevete = BtnDisparo.dispara;
		flamas = BtnDisparo.numFlama;
		disparaJugador (muevete,flamas);

		// Touch firing resumes during the first second of each 2-second cycle after the cap.
		if (noSaleFlama && Time.time % 2 < 1) {
			cuentaFlama = 0;		
			noSaleFlama = false;		
		}
	}
	
	//Parte Gráfica
	//--------------------------------------------------
	void OnGUI(){
		//Funcion de transformacion
		
		if (transformacion) {
			if(GUI.Button (new Rect(Screen.width/2-10,Screen.height/2-70,150f,50f), "Continuar",this.custom)){
				GameManager.puntajeGlobal = GameManager.puntajeGlobal + GameManager.puntaje;
				desbloquea = true;
				Screen.showCursor = true;
				Application.LoadLevel ("Mapa");
			}
		}
		// pasaLvl stays set once won, so the button persists until clicked.
		if (pasaLvl) {
			if(GUI.Button (new Rect(Screen.width/2-10,Screen.height/2-70,150f,50f), "Continuar",this.custom)){
				GameManager.puntajeGlobal = GameManager.puntajeGlobal + GameManager.puntaje;
				desbloquea = true;
				Screen.showCursor = true;
				Application.LoadLevel ("Mapa");
			}
		}
		
	}
	//Con botones
	public void moviendoseArriba(bool moviendose){
		if (moviendose) {
			transform.Translate(Vector3.up * Time.deltaTime*velocidad);
			arriba = true;
			animacion.SetBool("Arriba",arriba);
		}
	}
	
	public void moviendoseAbajo(bool moviendose){
		if (moviendose) {
			transform.Translate(Vector3.down * Time.deltaTime*velocidad);
			abajo = true;
			animacion.SetBool("Abajo",abajo);
		}
	}
	
	
	/// <summary>
	/// Both colours share the same six-shot cap; only the prefab differs.
	/// </summary>
	public void disparaJugador(bool dispara,int flama){

		if (!esRojo) {
						// flama == 1 gives one shot per press.
						if (dispara && flama == 1) {
								if (cuentaFlama < 6) {
										disparo = true;
										animacion.SetBool ("Disparo", disparo);
										Instantiate (flamaAxelPrefab, spawnFuego.position, spawnFuego.rotation);
										cuentaFlama++;
								} else {
										noSaleFlama = true;		
								}
						}

				} else if (esRojo) {
						if (dispara && flama == 1) {
								if (cuentaFlama < 6) {
										disparo = true;
										animacion.SetBool ("Disparo", disparo);
										Instantiate (flamaAxelRojoPrefab, spawnFuego.position, spawnFuego.rotation);
										cuentaFlama++;
								} else {
										noSaleFlama = true;		
								}
						}
				}
	}
}
