/*
 * Spawns enemies on a self-rescheduling timer: Awake finds the child spawn points, Start calls
 * Spawn once, and each Spawn call may create an enemy and then schedules the next call after a
 * random Min to Max seconds. Update separately creates level-one dialogue objects, one more on
 * every frame its flag condition holds.
 */
using UnityEngine;

public class SpawnEnemigos : MonoBehaviour {

	public GameObject[] obj;
    public Transform EnemigoPrefab;
    public Transform TortugaPrefab;
    public Transform EnemigoNubePrefab;
    public Transform DialogoUnoPrefab;
    public Transform DialogoDosPrefab;

	private Transform SpawnEnemigo;
    private Transform SpawnDialogos;
    private Transform SpawnTortugas;

	public float Min = 2f;
	public float Max = 3f;

	void Awake()
	{
		SpawnEnemigo = transform.FindChild ("SpawnEnemigo");
		if (SpawnEnemigo == null) {
			Debug.LogError("No hay spawn!!!");
		}
        SpawnTortugas = transform.FindChild("SpawnEnemigoTortuga");
        // A missing turtle spawn point is reported as an error only in level six.
        if (SpawnTortugas == null && GameManager.nivelSeis)
        {
            Debug.LogError("No hay spawn!!!");
        }
        SpawnDialogos = transform.FindChild("SpawnDialogos");
        if (SpawnDialogos == null)
        {
            Debug.Log("No hay dialogos");
        }
	}
	
	void Start () {
		Spawn ();
	}

	void Update(){
        if (GameManager.inicioG && GameManager.nivelUno)
        {
           
            Instantiate(DialogoUnoPrefab, SpawnDialogos.position, SpawnDialogos.rotation);
        }
        if (TiempoJuego.gano && GameManager.nivelUno)
        {
            Instantiate(DialogoDosPrefab, SpawnDialogos.position, SpawnDialogos.rotation);
        }
	}

	void Spawn(){
        if (Nivel6.gOverSeis)
        {
            if (ControlAxelLvlSeis.salTortuga)
            {
                // Int arguments give an integer from 0 to 13, so 10 of the 14 values pass the >= 4
                // check.
                float num = Random.Range(0, 14); //0,14

                if (num >= 4)
                {
                    Instantiate(EnemigoPrefab, SpawnEnemigo.position, SpawnEnemigo.rotation);
                    Instantiate(TortugaPrefab, SpawnTortugas.position, SpawnTortugas.rotation);
                }

                Invoke("Spawn", Random.Range(Min, Max));
            }
            else
            {
                float num = Random.Range(0, 14); //0,14

                if (num >= 4)
                {
                    Instantiate(EnemigoPrefab, SpawnEnemigo.position, SpawnEnemigo.rotation);
                }

                Invoke("Spawn", Random.Range(Min, Max));
            }
        }
        else
        {
            // Here the values run from 1 to 13, and 12 of those 13 pass.
            float num = Random.Range(1, 14); //1,14

            if (num >= 2)
            {
                Instantiate(EnemigoPrefab, SpawnEnemigo.position, SpawnEnemigo.rotation);
            }

            Invoke("Spawn", Random.Range(Min, Max));
        }
        // CancelInvoke comes after the next call was scheduled, so it removes that call and ends
        // the chain, but only if the timer is exactly 0 when Spawn runs.
        if (TiempoJuego.timer == 0)
        {
            CancelInvoke();
        }
	}

}
