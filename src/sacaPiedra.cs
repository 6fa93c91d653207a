/*
 * Each Enemigo contact spawns PiedraAnimasPrefab at the SpawnPiedraA child; a Player contact
 * destroys this object.
 */
using UnityEngine;

public class SacaPiedra : MonoBehaviour {
	private Transform SpawnPiedraA;
	public Transform PiedraAnimasPrefab;

	void OnTriggerEnter2D(Collider2D colision){ 
		if(colision.tag == "Enemigo"){
			Instantiate (PiedraAnimasPrefab, SpawnPiedraA.position, SpawnPiedraA.rotation);
		}
		if(colision.tag == "Player"){
			Destroy(this.gameObject);
		}
	}
	void Awake () {
		SpawnPiedraA = transform.FindChild("SpawnPiedraA");

		if(SpawnPiedraA == null){
			Debug.LogError("No hay Spawn!!!!");
		}
	}
}
