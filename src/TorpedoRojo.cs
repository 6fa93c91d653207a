/*
 * Red torpedo fired by the boss. It moves left each frame, and once Time.time passes the first
 * second of its 3-second cycle it spawns three bullets at its SpawnBalas child and destroys
 * itself. Example: fired at 9.2, it splits on the first frame after 10.0.
 */
using UnityEngine;

public class TorpedoRojo : MonoBehaviour {

	private Transform spawnPoder;

	public Transform balaDerechoPrefab;
	public Transform balaArribaPrefab;
	public Transform balaAbajoPrefab;
	public float rand;

	public float velocidad = 3.8f;
	private int unAtaque = 1;

	void OnTriggerEnter2D(Collider2D colision){ 
		if(colision.tag == "Player"){
			Destroy(this.gameObject,0f);
		}
		if(colision.tag == "flama" || colision.tag == "flamaC"){
			velocidad = 0;
			// Hitting a flama also sets the shared Flama.colisionPoderes flag before removal.
			Flama.colisionPoderes = true;
			Destroy(this.gameObject,0f);
		}
	}
	void Awake () {
		spawnPoder = transform.FindChild("SpawnBalas");
		if(spawnPoder == null){
			Debug.LogError("No hay Spawn!!!!");
		}
	}
	void Start () {
	
	}

	void Update () {
		transform.Translate(Vector3.left * Time.deltaTime*velocidad);
		if((Time.time % 3) > 1){
			if(unAtaque == 1){
				Instantiate(balaDerechoPrefab, spawnPoder.position, spawnPoder.rotation);
				Instantiate(balaArribaPrefab, spawnPoder.position, spawnPoder.rotation);
				Instantiate(balaAbajoPrefab, spawnPoder.position, spawnPoder.rotation);
				
				Destroy(this.gameObject,0f);
			}
		}
	}
}
