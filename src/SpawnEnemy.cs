/*
 * Spawns enemies from the child SpawnEnemigo on a random Min to Max second timer, and destroys its
 * own GameObject once Rey.vida reaches 0 or below.
 */
using UnityEngine;

public class SpawnEnemy : MonoBehaviour {

	public GameObject[] obj;
	public Transform EnemigoPrefab;

	private Transform spawnEnemigo;

	public float Min = 2f;
	public float Max = 3f;

	void Awake()
	{
		spawnEnemigo = transform.FindChild ("SpawnEnemigo");
		if (spawnEnemigo == null) {
			Debug.LogError("No hay spawn!!!");
		}
	}
	
	void Start () {
		Spawn ();
	}

	void Update(){
        if (Rey.vida <= 0)
        {
            Destroy(gameObject);
        }
	}

	void Spawn(){
		// Integers from 1 to 9; 8 of those 9 values spawn an enemy.
		float num = Random.Range (1, 10);

		if (num >= 2) {
			Instantiate(EnemigoPrefab,spawnEnemigo.position,spawnEnemigo.rotation);
		}

		Invoke("Spawn", Random.Range (Min, Max));
        if (TiempoJuego.timer == 0)
        {
            CancelInvoke();
        }
	}

}
