/*
 * Drives a boss enemy. Update runs a flight sequence when huye is set. Otherwise it moves the boss
 * vertically and picks one of four attacks from its remaining vida. Trigger contacts lower vida,
 * flip the direction flags or destroy the boss. All timing comes from Time.time modulo a period.
 * The state is in static fields, so every Rey instance shares it and other classes can reset it
 * between attempts.
 */
using UnityEngine;

public class Rey : MonoBehaviour {

	/// <summary>
	/// Movement speed in units per second. Each attack sets it to 0 during its firing window and
	/// back to 4 outside it, so the boss halts while shooting.
	/// </summary>
	public static int velocidad = 4;
	public static int unAtaque = 1;
	public static int cambiaArmaConteo;
	/// <summary>
	/// Selects the attack in Update: above 35 torpedo, 26 to 35 single machine gun, 16 to 25
	/// double, 15 or less ball.
	/// </summary>
	public static int vida = 45;

	/// <summary>
	/// Counts flama hits; every third one costs one vida.
	/// </summary>
	public static int conteoBajaVida;

	public static bool huye;
	public static int huyeUna = 1;
	/// <summary>
	/// False moves the boss up, true moves it down.
	/// </summary>
	public static bool arribaAbajoMov;
	public static bool regresa;
	public static bool CambiaArma;
	public static bool Rie;
	public static bool DisparaCanon;
	public static bool DisparaMetralleta;
	public static bool DisparaMetralletaDoble;
	public static bool DisparaBola;
	public Animator animacion;

	private Transform spawnPoder;
	private Transform spawnBalaAmarillaDos;
	private Transform spawnBolaAmarilla;
	
	public Transform TorpedoNormalPrefab;
	public Transform TorpedoRojoPrefab;
	public Transform BalaUnoMetralletaPrefab;
	public Transform BalaDosMetralletaPrefab;
	public Transform BalaTresMetralletaPrefab;

	public Transform BalaCuatroMetralletaPrefab;
	public Transform BalaCincoMetralletaPrefab;
	public Transform BalaSeisMetralletaPrefab;

	public Transform BolaReyPrefab;

	public static float torpedoRand;

	void Start () {

	}
	void Awake () {
		// A missing spawn child only logs here; the attack that uses it then throws when reading
		// its position.
		spawnPoder = transform.FindChild("SpawnPoder");
		spawnBalaAmarillaDos = transform.FindChild("SpawnBalaAmarillaDos");
		spawnBolaAmarilla = transform.FindChild("SpawnBola");
		if(spawnPoder == null){
			Debug.LogError("No hay Spawn!!!!");
		}
		if(spawnBalaAmarillaDos == null){
			Debug.LogError("No hay Spawn!!!!");
		}
		if(spawnBolaAmarilla == null){
			Debug.LogError("No hay Spawn!!!!");
		}
	}
	void OnTriggerEnter2D(Collider2D colision){ 
		if(colision.tag == "flama"){
			// Example: three flama hits with vida 45 leave vida at 44 and the counter back at 0.
			conteoBajaVida = conteoBajaVida + 1;
			if(conteoBajaVida == 3){
				vida = vida - 1;
				conteoBajaVida = 0;
			}


			string elQueGolpeaA = "Enemigo";
			GameManager.Sumapuntaje(elQueGolpeaA);
		}
		if(colision.tag == "flamaC"){
			// flamaC costs 2 vida per hit, with no counter.
			vida = vida - 2;
			string elQueGolpeaA = "Enemigo";
			GameManager.Sumapuntaje(elQueGolpeaA);
		}
		if(colision.tag == "Tope"){
			arribaAbajoMov = true;
		}
		if(colision.tag == "Suelo"){
			arribaAbajoMov = false;
		}
		if(colision.tag == "ParedAtras"){
			arribaAbajoMov = true;
			regresa = false;
		}
		if(colision.tag == "Limite"){
			// While regresa is true, the diagonal step goes right instead of left.
			regresa = true;
		}
		if(colision.tag == "Destructor"){
			// huye is static, so it is cleared here or it would stay set after this boss is gone.
			huye = false;

			Destroy(this.gameObject);
		}
	}
	void Update () {
		if(huye == true){
			// The boss moves in the first second of each 3-second cycle. At Time.time 6.4
			// (remainder 0.4) it moves; at 7.5 it only increments huyeUna. Before the first cycle
			// ends it drifts right at 2 units per second; afterwards it climbs left at 5 with the
			// Huye animation.
			if((Time.time % 3) < 1){
				if(huyeUna == 1){
					transform.Translate(Vector3.right * Time.deltaTime * 2);
				}
				else{ 
					animacion.SetBool("Huye", huye);
					transform.Translate(Vector3.left * Time.deltaTime * 5);
					transform.Translate(Vector3.up * Time.deltaTime * 5);
				}
			}
			else{
				huyeUna = huyeUna + 1;
			}
		}
		else{
			if(arribaAbajoMov == false){
			transform.Translate(Vector3.up * Time.deltaTime * velocidad);}
			else{
			transform.Translate(Vector3.down * Time.deltaTime * velocidad);}
			MovimientoDiagonal ();
			
			// Each branch stores its phase number after attacking, so when vida crosses a
			// threshold the next method sees the old number for one frame. Example: vida falling
			// from 36 to 35 leaves a 1, so AtaqueMetralleta plays CambiaArma once; the 2 written
			// here stops it repeating.
			if (vida > 35){
				AtaqueTorpedoNormal();
				cambiaArmaConteo = 1;
			}
			else if(vida > 25){
				AtaqueMetralleta();
				cambiaArmaConteo = 2;
			}
			else if(vida > 15){
				AtaqueDobleMetralleta();
				cambiaArmaConteo = 3;
			}
			else{
				AtaqueBola();
			}
		}
	}
	void AtaqueTorpedoNormal(){
		// Fires once per 3-second window. At 6.0 it shoots and sets unAtaque to 2, and the boss
		// stands still until 7.0. From 7.0 to 9.0 the flags reset and it moves again.
		if((Time.time % 3) < 1){
			velocidad = 0;

			if(unAtaque == 1){
				DisparaCanon = true;
				animacion.SetBool("DisparaCanon", DisparaCanon);
				// The int overload returns 1 to 4, so 1 or 2 pick the normal torpedo and 3 or 4
				// the red one, about half each.
				torpedoRand = Random.Range (1,5);
				if(torpedoRand <= 2){ Instantiate (TorpedoNormalPrefab, spawnPoder.position, spawnPoder.rotation);}
				else{ Instantiate (TorpedoRojoPrefab, spawnPoder.position, spawnPoder.rotation);}
				unAtaque = 2;				
			}
		}
		else{
			DisparaCanon = false;
			animacion.SetBool("DisparaCanon", DisparaCanon);
			unAtaque = 1;
			velocidad = 4;
		}
	}
	void AtaqueMetralleta(){
		// CambiaArma is true only on the frame this phase starts.
		if(cambiaArmaConteo == 1){
			cambiaArmaConteo = 0;
			CambiaArma = true;
			animacion.SetBool("CambiaArma", CambiaArma);
		}
		else{
			CambiaArma = false;
			animacion.SetBool("CambiaArma", CambiaArma);
		}
		if((Time.time % 3) < 1){
			velocidad = 0;
			if(unAtaque == 1){
			DisparaMetralleta = true;
			animacion.SetBool("DisparaMetralleta", DisparaMetralleta);
			Instantiate(BalaUnoMetralletaPrefab, spawnPoder.position, spawnPoder.rotation);
			Instantiate(BalaDosMetralletaPrefab, spawnPoder.position, spawnPoder.rotation);
			Instantiate(BalaTresMetralletaPrefab, spawnPoder.position, spawnPoder.rotation);
			unAtaque = 2;
			}
		}
		else{
			DisparaMetralleta = false;
			animacion.SetBool("DisparaMetralleta", DisparaMetralleta);
			unAtaque = 1;
			velocidad = 4;
		}
	}
	void AtaqueDobleMetralleta(){
		if(cambiaArmaConteo == 2){
			cambiaArmaConteo = 0;
			CambiaArma = true;
			animacion.SetBool("CambiaArma", CambiaArma);
		}
		else{
			CambiaArma = false;
			animacion.SetBool("CambiaArma", CambiaArma);
		}
		if((Time.time % 3) < 1){
			velocidad = 0;
			if(unAtaque == 1){
				DisparaMetralletaDoble = true;
				animacion.SetBool("DisparaMetralletaDoble", DisparaMetralletaDoble);
				Instantiate(BalaUnoMetralletaPrefab, spawnPoder.position, spawnPoder.rotation);
				Instantiate(BalaDosMetralletaPrefab, spawnPoder.position, spawnPoder.rotation);
				Instantiate(BalaTresMetralletaPrefab, spawnPoder.position, spawnPoder.rotation);
				Instantiate(BalaCuatroMetralletaPrefab, spawnBalaAmarillaDos.position, spawnBalaAmarillaDos.rotation);
				Instantiate(BalaCincoMetralletaPrefab, spawnBalaAmarillaDos.position, spawnBalaAmarillaDos.rotation);
				Instantiate(BalaSeisMetralletaPrefab, spawnBalaAmarillaDos.position, spawnBalaAmarillaDos.rotation);
				unAtaque = 2;
			}
		}
		else{
			DisparaMetralletaDoble = false;
			animacion.SetBool("DisparaMetralletaDoble", DisparaMetralletaDoble);
			unAtaque = 1;
			velocidad = 4;
		}
	}
	void AtaqueBola(){
		if(cambiaArmaConteo == 3){
			cambiaArmaConteo = 0;
			CambiaArma = true;
			animacion.SetBool("CambiaArma", CambiaArma);
		}
		else{
			CambiaArma = false;
			animacion.SetBool("CambiaArma", CambiaArma);
		}
		// The ball uses a 4-second cycle: one shot in its first second, then three seconds of
		// motion.
		if((Time.time % 4) < 1){
			velocidad = 0;
			if(unAtaque == 1){
				DisparaBola = true;
				animacion.SetBool("DisparaBola", DisparaBola);
				Instantiate(BolaReyPrefab, spawnBolaAmarilla.position, spawnBolaAmarilla.rotation);
				unAtaque = 2;
			}
		}
		else{
			DisparaBola = false;
			animacion.SetBool("DisparaBola", DisparaBola);
			unAtaque = 1;
			velocidad = 4;
		}
	}
	void MovimientoDiagonal(){
		// In the first second of every 7-second window this adds a horizontal step plus a second
		// vertical step matching Update's, doubling vertical speed. Example: Time.time 14.3 gives
		// 0.3 and triggers it.
		if((Time.time % 7) < 1){
			if(regresa == false){
				if(arribaAbajoMov == false){
					transform.Translate(Vector3.up * Time.deltaTime * velocidad);
					transform.Translate(Vector3.left * Time.deltaTime * velocidad);
				}
				else{
					transform.Translate(Vector3.down * Time.deltaTime * velocidad);
					transform.Translate(Vector3.left * Time.deltaTime * velocidad);
				}
			}
			else{
				if(arribaAbajoMov == false){
					transform.Translate(Vector3.up * Time.deltaTime * velocidad);
					transform.Translate(Vector3.right * Time.deltaTime * velocidad);
				}
				else{
					transform.Translate(Vector3.down * Time.deltaTime * velocidad);
					transform.Translate(Vector3.right * Time.deltaTime * velocidad);
				}
			}
		}
	}
}
