/*
 * Holds the game's static score, level and unlock flags, and remaining tries. Start copies each
 * level's flag, adds the level score to the global score and shows it on this object's TextMesh.
 * Once tries reach zero, Update sends the player back to the Mapa scene with three fresh tries.
 * Enemies call Sumapuntaje on each hit.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	public static float puntaje;//puntaje
	public static float puntajeGlobal;
	public static float rand;
	public static bool finG;
	public static bool nivelUno;
	public static bool nivelDos;
	public static bool nivelTres;
	public static bool nivelCuatro;
	public static bool nivelCinco;
	public static bool nivelSeis;
	public static bool nivelSiete;
	public static bool nivelOcho;
	public static bool nivelNueve;
	public static bool nivelDiez;
	public static bool nivel2Desblo;
	public static bool nivel3Desblo;
	public static bool nivel4Desblo;
	public static bool nivel5Desblo;
	public static bool nivel6Desblo;
	public static bool nivel7Desblo;
	public static bool nivel8Desblo;
	public static bool nivel9Desblo;
	public static bool nivel10Desblo;
	public static bool inicioG=true;

	public static int intentosVidas=3;
	public GUIStyle custom;
	private static TextMesh texto;



	// Use this for initialization
	void Start () {

		inicioG = true;
		nivelUno = Nivel1.nivelUno;
		nivelDos = Nivel2.nivelDos;
		nivelTres = Nivel3.nivelTres;
		nivelCuatro = Nivel4.nivelCuatro;
		nivelCinco = Nivel5.nivelCinco;
		nivelSeis = Nivel6.nivelSeis;
		nivelSiete = Nivel7.nivelSiete;
		nivelOcho = Nivel8.nivelOcho;
		nivelNueve = Nivel9.nivelNueve;
		nivelDiez = Nivel10.nivelDiez;

		texto = GetComponent<TextMesh>();
		// For example, a global score of 100 and a level score of 40 shows "Score: 140".
		puntajeGlobal = puntajeGlobal + puntaje;
		texto.text = "Score: "+(puntajeGlobal);
	}
	
	// Update is called once per frame
	void Update () {

		if(intentosVidas==0){
			intentosVidas=3;
			ControlAxel.desbloquea=false;
			ControlAxelLvlSeis.desbloquea=false;
			btnGuardar.cargaDeNuevo=true;
			Application.LoadLevel ("Mapa");
		}


	}

	public static void Sumapuntaje(string obj){
		if(obj=="Enemigo"){
			// The int overload gives 5 to 19 points; any other string adds nothing.
			rand=Random.Range(5,20);
			puntaje=puntaje+rand;
		}
	}
}
