/*
 * Runs the same self-rescheduling spawn loop using the child SpawnEnemigo9: 8 of 9 calls create an
 * enemy, and the chain ends when Spawn runs with the timer at exactly 0.
 */
using UnityEngine;

public class SpawnEnemy9 : MonoBehaviour {

	public GameObject[] obj;
	public Transform EnemigoPrefab;

	private Transform spawnEnemigo;

	public float Min = 2f;
	public float Max = 3f;

	void Awake()
	{
		spawnEnemigo = transform.FindChild ("SpawnEnemigo9");
		if (spawnEnemigo == null) {
			Debug.LogError("No hay spawn!!!");
		}
	}
	
	void Start () {
		Spawn ();
	}

	void Update(){

	}

	void Spawn(){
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
