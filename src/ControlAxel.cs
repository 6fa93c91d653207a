using UnityEngine;

public class ControlAxel : MonoBehaviour {

	public GUIStyle custom;
	public Animator animacion;
	/// <summary>
	/// Static flags are shared with other scripts and keep their values across scene loads, since
	/// static fields are not reset by loading a level.
	/// </summary>
	public static bool pasaLvl, disparo, arriba, abajo, herido, muerto, gano, transformacion, desbloquea, agarraPiedra;
	public bool muevete;
	
	public static bool salFlama = true;
	public bool noSaleFlama;
	public int noFlamas;

	//Para que salgan las bolas de color por nivel
	public GameObject[] obj;

	//Para la cantidad de vida
	public static int aguante = 10;

	//Para alternar los rayos normal y cargado
	public int flamas;
	public int cuentaFlama;

	// Prefab of the Shot that will leave the turret
	public Transform flamaAxelPrefab;
	public Transform flamaGAxelPrefab;
	public Transform piedraPrefab;
	// Spawn from where shots will come
	private Transform spawnFuego;
	private Transform spawnPiedra;

	// Velocidad
	public int velocidad = 3;
	public float Min = 2f;
	public float Max = 3f;

	// Solo para que encuentre el spawn sino sale este error
	void Awake(){
		// Both child transforms must exist by these names; the win blocks and shots dereference
		// them.
		spawnFuego = transform.FindChild ("SpawnFlama");
		if (spawnFuego == null)
						Debug.LogError ("No hay spawn!!!");

		spawnPiedra = transform.FindChild ("SpawnPiedra");
		if (spawnPiedra == null)
						Debug.Log ("No hay piedra");
	}

	// Colisión entre jugador y bala enemiga
	void OnTriggerEnter2D(Collider2D colision){
		// Each hit costs one health point, whatever the projectile type.
		if (colision.tag == "poderEne" || colision.tag =="BalaAmarilla" || colision.tag == "BolaRey" || colision.tag == "BalaRoja") {
			aguante--;
			herido = true;					
		}
		if (colision.tag == "Enemigo") {
			aguante--;
			herido = true;		
		}
		//Transforma
		if (colision.tag == "Piedra") {
			transformacion = true;		
		}
		if(colision.tag == "PiedraAnimas"){
			agarraPiedra = true;
		}
	}

	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		//Este es el nivel 1
		if (TiempoJuego.gano == true && GameManager.nivelUno == true) {
				gano = true;
				TiempoJuego.gano = false;
				Instantiate (piedraPrefab, spawnPiedra.position, spawnPiedra.rotation);
				Camera.main.audio.Stop ();
				this.audio.Play ();
		}

		//Este es el nivel 2
		if (TiempoJuego.gano == true && GameManager.nivelDos == true) {
				gano = true;
				TiempoJuego.gano = false;
				Instantiate (piedraPrefab, spawnPiedra.position, spawnPiedra.rotation);
				Camera.main.audio.Stop ();
				this.audio.Play ();
		}
		//Este es el nivel 3
		if (TiempoJuego.gano == true && GameManager.nivelTres == true) {
				gano = true;
				TiempoJuego.gano = false;
				Instantiate (piedraPrefab, spawnPiedra.position, spawnPiedra.rotation);
				Camera.main.audio.Stop ();
				this.audio.Play ();
		}
		//Este es el nivel 4
		if (TiempoJuego.gano == true && GameManager.nivelCuatro == true) {
				gano = true;
				TiempoJuego.gano = false;
				Instantiate (piedraPrefab, spawnPiedra.position, spawnPiedra.rotation);
				Camera.main.audio.Stop ();				
				this.audio.Play ();
		}
		//Este es el nivel 5
		if (TiempoJuego.gano == true && GameManager.nivelCinco == true) {
				gano = true;
				TiempoJuego.gano = false;
				Instantiate (piedraPrefab, spawnPiedra.position, spawnPiedra.rotation);
				Camera.main.audio.Stop ();				
				this.audio.Play ();
		}
		//Este es el nivel 7
		if (TiempoJuego.gano == true && GameManager.nivelSiete == true) {
				gano = true;
				TiempoJuego.gano = false;
				Instantiate (piedraPrefab, spawnPiedra.position, spawnPiedra.rotation);
				Camera.main.audio.Stop ();				
				this.audio.Play ();
		}
		//Este es el nivel 8
		if (TiempoJuego.gano == true && GameManager.nivelOcho == true) {
				gano = true;
				TiempoJuego.gano = false;
				Instantiate (piedraPrefab, spawnPiedra.position, spawnPiedra.rotation);
				Camera.main.audio.Stop ();				
				this.audio.Play ();
		}
		//Este es el nivel 9
		if (TiempoJuego.gano == true && GameManager.nivelNueve == true) {
			gano = true;
			TiempoJuego.gano = false;
			Instantiate (piedraPrefab, spawnPiedra.position, spawnPiedra.rotation);
			Camera.main.audio.Stop ();				
			this.audio.Play ();
		}
		//Estos son los niveles 4 a 7
		if (TiempoJuego.gano == true && GameManager.nivelCuatro == true || TiempoJuego.gano == true && GameManager.nivelCinco == true || 
		    TiempoJuego.gano == true && GameManager.nivelSeis == true || TiempoJuego.gano == true && GameManager.nivelSiete == true) {
				gano = true;
				pasaLvl = true;
				transformacion = true;			
				Camera.main.audio.Stop ();				
				this.audio.Play ();				
		}

		//Este es para la transformacion
		//Este es el nivel 8
		if (GameManager.nivelOcho) {
				animacion.SetBool ("Gano", gano);
		} else {
				animacion.SetBool ("Gano", gano);
				gano = false;
		}
		//Este es el nivel 9
		if (GameManager.nivelNueve) {
			animacion.SetBool ("Gano", gano);
		} else if (!GameManager.nivelOcho) {
			animacion.SetBool ("Gano", gano);
			gano = false;
		}

		//Este es el nivel 10
		// Rey.huye outlives level ten, so only level ten reads it.
		if (Rey.huye && Nivel10.gOverDiez) {
				gano = true;
				animacion.SetBool ("Gano", gano);
				pasaLvl = true;
		}
		// From level eight on the win stays; before it, it is sent once.
		if (!GameManager.nivelOcho) {
			gano = false;
			animacion.SetBool ("Gano", gano);
		}

		//Disparo por parte de la bolita
		//--------------------------------------------------------------------
		//Este boton se activa siempre y cuando no se encuentre disparando
		//el nuevo personaje solo tiene un disparo
		//4 veces el disparo cada 3 segundos
		if (Input.GetKeyDown ("right") && salFlama) {
			disparo = true;
			animacion.SetBool ("Disparo", disparo);
			Instantiate (flamaAxelPrefab, spawnFuego.position, spawnFuego.rotation);
			noFlamas++;
		} else {
			disparo = false;
			animacion.SetBool ("Disparo", disparo);
		   //el disparo cargado
			if (GameManager.nivelOcho) {
				animacion.SetBool ("Cargado", disparo);
			}
			if (GameManager.nivelNueve) {
				animacion.SetBool ("Cargado", disparo);
			}
			if (GameManager.nivelDiez) {
				animacion.SetBool ("Cargado", disparo);
			}
		}
		// After 4 keyboard shots firing stops until the first second of a 3-second cycle, e.g. a
		// fourth shot at t=7.5 reopens at t=9.0.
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
				// Sent, then cleared, so only a hit since the last frame raises Herido.
				animacion.SetBool ("Herido", herido);
				herido = false;
		// Uses <= because several hits in one frame can take health below zero.
		if (aguante <= 0) {
				muerto = true;
				animacion.SetBool ("Muerto", muerto);
		}

		//--------------------------------------------
		//Este es el nivel 1
		if(Nivel1.gOverUno == true){
			animacion.SetBool ("Transforma", transformacion);			
		}
		//Este es el nivel 2

		if(Nivel2.gOverDos == true){
			animacion.SetBool("Transforma",transformacion);
		}
		//Este es el nivel 3

		if(Nivel3.gOverTres == true){
			animacion.SetBool("Transforma",transformacion);
		}
		if (agarraPiedra) {
			animacion.SetBool("TomaPiedra",agarraPiedra);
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
		muevete = FlamaCargada.cargada;
		// flamas is reused here for the charged-shot counter, replacing the touch count.
		flamas = FlamaCargada.tiempoTap;
		flamaCargada (muevete,flamas);

		//Para que la flama vuelva a salir tras la espera
		if (noSaleFlama && Time.time % 2 < 1) {
			cuentaFlama = 0;		
			noSaleFlama = false;		
		}
	}

	//Parte Gráfica
	//--------------------------------------------------
	void OnGUI(){
		//Funcion de transformacion
		if (transformacion || pasaLvl || agarraPiedra) {
						// Each click adds the level score to the global score before loading the
						// next scene.
						if (GUI.Button (new Rect (Screen.width / 2 - 10, Screen.height / 2 - 70, 150f, 50f), "Continuar", this.custom)) {
								GameManager.puntajeGlobal = GameManager.puntajeGlobal + GameManager.puntaje;
								desbloquea = true;
								Screen.showCursor = true;
								// After level 10 the ending loads; otherwise the map.
								if( Nivel10.gOverDiez){
									Application.LoadLevel ("fin");							
								}else{
									Application.LoadLevel ("Mapa");
								}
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

	public void disparaJugador(bool dispara,int flama){
		// flama == 1 limits this to one shot per press, so holding does not autofire.
		if (dispara && flama == 1) {
						// At most five touch shots before the wait, then noSaleFlama starts the
						// cooldown.
						if (cuentaFlama < 5) {
								disparo = true;
								animacion.SetBool ("Disparo", disparo);
								Instantiate (flamaAxelPrefab, spawnFuego.position, spawnFuego.rotation);
								cuentaFlama++;
						} else {
								noSaleFlama = true;		
						}
				}
	}
	public void flamaCargada(bool dispara,int numPresiones ){
		// Fires once when the tap counter equals exactly 80, not on every frame after it.
		if (dispara && numPresiones == 80) {
				disparo = true;
				animacion.SetBool ("Cargado", disparo);
				Instantiate (flamaGAxelPrefab, spawnFuego.position, spawnFuego.rotation);
		}

	}
}
