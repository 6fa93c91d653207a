/*
 * Each frame, copies the ten per-level game-over flags from the Nivel scripts and passes them to
 * VerImagen. VerImagen checks them against the death flags of ControlAxel, ControlAxelLvlSeis and
 * Arbol, and for each match spawns that level's game-over prefab at the child spawn point. Update
 * then clears all three death flags, so each time a flag is set it yields one image instead of one
 * per frame.
 */
using UnityEngine;

public class SpawnImagen : MonoBehaviour {

	public bool nivelUno;
	public bool nivelDos;
	public bool nivelTres;
	public bool nivelCuatro;
	public bool nivelCinco;
	public bool nivelSeis;
	public bool nivelSiete;
	public bool nivelOcho;
	public bool nivelNueve;
	public bool nivelDiez;

	private Transform SpawnImg;
	public Transform GameOverUnoPrefab;
	public Transform GameOverDosPrefab;
	public Transform GameOverTresPrefab;
	public Transform GameOverCuatroPrefab;
	public Transform GameOverCincoPrefab;
	public Transform GameOverSeisPrefab;
	public Transform GameOverSietePrefab;
	public Transform GameOverOchoPrefab;
	public Transform GameOverNuevePrefab;
	public Transform GameOverDiezPrefab;

	// Use this for initialization
	void Awake () {
	 	// FindChild searches only direct children for one named "SpawnImagen". If none exists, an
	 	// error is logged, and every later Instantiate reads its position and rotation.
	 	SpawnImg = transform.FindChild("SpawnImagen");
		//comprueba que exista
		if(SpawnImg == null){
			Debug.LogError("No hay spawn!!!");
		}
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A level's "Si" button sets its own gOver flag true and clears the others it names, so
		// this normally selects which level's prefab can appear.
		nivelUno = Nivel1.gOverUno; //se han igualado la booleans de cada nivel
		nivelDos = Nivel2.gOverDos;
		nivelTres = Nivel3.gOverTres;
		nivelCuatro = Nivel4.gOverCuatro;
		nivelCinco = Nivel5.gOverCinco;
		nivelSeis = Nivel6.gOverSeis;
		nivelSiete = Nivel7.gOverSiete;
		nivelOcho = Nivel8.gOverOcho;
		nivelNueve = Nivel9.gOverNueve;
		nivelDiez = Nivel10.gOverDiez;

		//se llama al metodo
		VerImagen();

		//se igualan las booleans 
		ControlAxel.muerto = false;
		// Level six uses its own death flag, so it has to be cleared here as well.
		ControlAxelLvlSeis.muerto = false;
		Arbol.muerto = false;
	}
	//haciendo esto es mas practico para despues
	void VerImagen(){
		//condiciones
		if(ControlAxel.muerto && nivelUno){
			Instantiate(GameOverUnoPrefab,SpawnImg.position,SpawnImg.rotation);
		}
		// A player death and a tree death in the same frame spawn two copies of the same prefab.
		if(Arbol.muerto && nivelUno){
			Instantiate(GameOverUnoPrefab,SpawnImg.position,SpawnImg.rotation);
		}


		if(ControlAxel.muerto && nivelDos){
			Instantiate(GameOverDosPrefab,SpawnImg.position,SpawnImg.rotation);
		}
		if(Arbol.muerto && nivelDos){
			Instantiate(GameOverDosPrefab,SpawnImg.position,SpawnImg.rotation);
		}


		if(ControlAxel.muerto && nivelTres){
			Instantiate(GameOverTresPrefab,SpawnImg.position,SpawnImg.rotation);
		}
		if(Arbol.muerto && nivelTres){
			Instantiate(GameOverTresPrefab,SpawnImg.position,SpawnImg.rotation);
		}


		if(ControlAxel.muerto && nivelCuatro){
			Instantiate(GameOverCuatroPrefab,SpawnImg.position,SpawnImg.rotation);
		}
		if(Arbol.muerto && nivelCuatro){
			Instantiate(GameOverCuatroPrefab,SpawnImg.position,SpawnImg.rotation);
		}


		if(ControlAxel.muerto && nivelCinco){
			Instantiate(GameOverCincoPrefab,SpawnImg.position,SpawnImg.rotation);
		}
		if(Arbol.muerto && nivelCinco){
			Instantiate(GameOverCincoPrefab,SpawnImg.position,SpawnImg.rotation);
		}


		// Only this level reads ControlAxelLvlSeis.muerto instead of ControlAxel.muerto.
		if(ControlAxelLvlSeis.muerto && nivelSeis){
			Instantiate(GameOverSeisPrefab,SpawnImg.position,SpawnImg.rotation);
   		}
		if(Arbol.muerto && nivelSeis){
			Instantiate(GameOverSeisPrefab,SpawnImg.position,SpawnImg.rotation);
		}


		if(ControlAxel.muerto && nivelSiete){
			Instantiate(GameOverSietePrefab,SpawnImg.position,SpawnImg.rotation);
		}
		if(Arbol.muerto && nivelSiete){
			Instantiate(GameOverSietePrefab,SpawnImg.position,SpawnImg.rotation);
		}


		if(ControlAxel.muerto && nivelOcho){
			Instantiate(GameOverOchoPrefab,SpawnImg.position,SpawnImg.rotation);
		}
		if(Arbol.muerto && nivelOcho){
			Instantiate(GameOverOchoPrefab,SpawnImg.position,SpawnImg.rotation);
		}


		if(ControlAxel.muerto && nivelNueve){
			Instantiate(GameOverNuevePrefab,SpawnImg.position,SpawnImg.rotation);
		}
		if(Arbol.muerto && nivelNueve){
			Instantiate(GameOverNuevePrefab,SpawnImg.position,SpawnImg.rotation);
		}


		// Level ten has no Arbol check, so only ControlAxel.muerto spawns its image.
		if(ControlAxel.muerto && nivelDiez){
			Instantiate(GameOverDiezPrefab,SpawnImg.position,SpawnImg.rotation);
		}
	}

}
