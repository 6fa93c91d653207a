/*
 * Saves and loads game progress through a binary file in the persistent data path. A press sets
 * the progress flags, writes all progress statics with Guardar and shows a confirmation through
 * OnGUI. Cargar copies the file back into those statics, or resets them when no file exists.
 * Loading runs in Start, for an object tagged Cargar or once when cargaDeNuevo is set.
 */
using UnityEngine;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

public class btnGuardar : MonoBehaviour {

	private CircleCollider2D presionar;
	private string rutaArchivo;
	private string queSoy;

	public static bool guarda;

	/// <summary>
	/// One-shot request: the next btnGuardar to start loads and clears it.
	/// </summary>
	public static bool cargaDeNuevo;

	public Font letra;
	
	void Awake(){
		rutaArchivo = Application.persistentDataPath + "/datos.dat";
	}

	void Start () {
		presionar = GetComponent<CircleCollider2D> ();
		queSoy = gameObject.tag;
		if(queSoy == "Cargar"){
			Cargar ();
		}
		// The two checks are independent, so a Cargar-tagged object with cargaDeNuevo set loads
		// twice.
		if(cargaDeNuevo == true){
			Cargar();
			cargaDeNuevo = false;
		}
	}

	void Update () {
		tocandoPantalla ();
	}

	void tocandoPantalla(){
		int cuantosToques = 0;
		foreach (Touch toque in Input.touches) {
			if(toque.phase != TouchPhase.Ended && toque.phase != TouchPhase.Canceled)
				cuantosToques ++;
		}
		
		// The press is polled every frame, so holding it over the button rewrites the file on each
		// of those frames.
		if(cuantosToques > 0 || Input.GetMouseButton(0)){
			Vector3 posicionTocada = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			Vector2 aCoordenada = new Vector2(posicionTocada.x,posicionTocada.y);
			bool tocado = presionar.OverlapPoint( aCoordenada );

			if(tocado){
				// The flags are set before Guardar, so the saved continuo and nvoGame are true and
				// a later load enables Continuar.
				guarda = true;
				JuegoNuevo.nvoGame = true;
				btnContinuar.continuo = true;
				RegresarPrincipal.regreso = true;
				Guardar();

			}
		}
	}
	void OnGUI(){
		GUI.skin.box.font = letra;
		GUI.skin.button.font = letra;
		if(guarda){
			GUI.Box(new Rect((Screen.width/2)-140,(Screen.height/2)-100,220,25),"Guardado!!!");
			if(GUI.Button(new Rect((Screen.width/2)-100,(Screen.height/2)-70,150,50),"Continuar")){
				guarda = false;
			}
		}
	}
	public void Guardar()
	{
		BinaryFormatter bf = new BinaryFormatter();
		// File.Create replaces any earlier save.
		FileStream archivo = File.Create(rutaArchivo);
		
		// Every progress static is copied field by field. A new one needs a matching field here,
		// in both branches of Cargar and in DatosAGuardar.
		DatosAGuardar datos = new DatosAGuardar();
		datos.puntuacionMaxima = GameManager.puntajeGlobal;

		datos.nivelUno = Nivel1.nivelUno;
		datos.nivelDos = Nivel2.nivelDos;
		datos.nivelTres = Nivel3.nivelTres;
		datos.nivelCuatro = Nivel4.nivelCuatro;
		datos.nivelCinco = Nivel5.nivelCinco;
		datos.nivelSeis = Nivel6.nivelSeis;
		datos.nivelSiete = Nivel7.nivelSiete;
		datos.nivelOcho = Nivel8.nivelOcho;
		datos.nivelNueve = Nivel9.nivelNueve;
		datos.nivelDiez = Nivel10.nivelDiez;

		datos.continuo = btnContinuar.continuo;
		datos.nvoGame = JuegoNuevo.nvoGame;

		datos.nivel2Desblo = GameManager.nivel2Desblo;
		datos.nivel3Desblo = GameManager.nivel3Desblo;
		datos.nivel4Desblo = GameManager.nivel4Desblo;
		datos.nivel5Desblo = GameManager.nivel5Desblo;
		datos.nivel6Desblo = GameManager.nivel6Desblo;
		datos.nivel7Desblo = GameManager.nivel7Desblo;
		datos.nivel8Desblo = GameManager.nivel8Desblo;
		datos.nivel9Desblo = GameManager.nivel9Desblo;
		datos.nivel10Desblo = GameManager.nivel10Desblo;

		
		bf.Serialize(archivo, datos);
		
		archivo.Close();
	}
	void Cargar(){
		if(File.Exists(rutaArchivo))
		{
			BinaryFormatter bf = new BinaryFormatter();
			bf.Binder = new SoloDatosBinder();
			FileStream archivo = File.Open(rutaArchivo, FileMode.Open);
			// A corrupt or foreign file throws here, before any static value has been changed; the
			// file is closed first, so that a later save can write it.
			DatosAGuardar datos;
			try{
				datos = (DatosAGuardar)bf.Deserialize(archivo);
			}
			finally{
				archivo.Close();
			}
			
			GameManager.puntajeGlobal = datos.puntuacionMaxima;

			Nivel1.nivelUno = datos.nivelUno;
			Nivel2.nivelDos = datos.nivelDos;
			Nivel3.nivelTres = datos.nivelTres;
			Nivel4.nivelCuatro = datos.nivelCuatro;
			Nivel5.nivelCinco = datos.nivelCinco;
			Nivel6.nivelSeis = datos.nivelSeis;
			Nivel7.nivelSiete = datos.nivelSiete;
			Nivel8.nivelOcho = datos.nivelOcho;
			Nivel9.nivelNueve = datos.nivelNueve;
			Nivel10.nivelDiez = datos.nivelDiez;

			btnContinuar.continuo = datos.continuo;
			JuegoNuevo.nvoGame = datos.nvoGame;

			GameManager.nivel2Desblo = datos.nivel2Desblo;
			GameManager.nivel3Desblo = datos.nivel3Desblo;
			GameManager.nivel4Desblo = datos.nivel4Desblo;
			GameManager.nivel5Desblo = datos.nivel5Desblo;
			GameManager.nivel6Desblo = datos.nivel6Desblo;
			GameManager.nivel7Desblo = datos.nivel7Desblo;
			GameManager.nivel8Desblo = datos.nivel8Desblo;
			GameManager.nivel9Desblo = datos.nivel9Desblo;
			GameManager.nivel10Desblo = datos.nivel10Desblo;
		}
		else{
			// Without a file every static is reset to 0 or false; continuo false makes
			// btnContinuar show its notice.
			GameManager.puntajeGlobal = 0;
			Nivel1.nivelUno = false;
			Nivel2.nivelDos = false;
			Nivel3.nivelTres = false;
			Nivel4.nivelCuatro = false;
			Nivel5.nivelCinco = false;
			Nivel6.nivelSeis = false;
			Nivel7.nivelSiete = false;
			Nivel8.nivelOcho = false;
			Nivel9.nivelNueve = false;
			Nivel10.nivelDiez = false;

			btnContinuar.continuo = false;
			JuegoNuevo.nvoGame = false;

			GameManager.nivel2Desblo = false;
			GameManager.nivel3Desblo = false;
			GameManager.nivel4Desblo = false;
			GameManager.nivel5Desblo = false;
			GameManager.nivel6Desblo = false;
			GameManager.nivel7Desblo = false;
			GameManager.nivel8Desblo = false;
			GameManager.nivel9Desblo = false;
			GameManager.nivel10Desblo = false;
		}
	}
	/// <summary>
	/// Deserialize resolves type names in the stream through this binder. Only the full name of
	/// DatosAGuardar, nested in btnGuardar, is accepted; any other name throws
	/// SerializationException. The assembly name is ignored.
	/// </summary>
	sealed class SoloDatosBinder : SerializationBinder
	{
		public override System.Type BindToType(string assemblyName, string typeName)
		{
			if(typeName == typeof(DatosAGuardar).FullName){
				return typeof(DatosAGuardar);
			}
			throw new SerializationException("Tipo no permitido: " + typeName);
		}
	}
	/// <summary>
	/// Serialized layout. Renaming or moving this class changes its full name, so existing files
	/// then fail at the binder.
	/// </summary>
	[System.Serializable]
	class DatosAGuardar
	{
		public float puntuacionMaxima;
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
		public bool continuo;
		public bool nvoGame;

		public bool nivel2Desblo;
		public bool nivel3Desblo;
		public bool nivel4Desblo;
		public bool nivel5Desblo;
		public bool nivel6Desblo;
		public bool nivel7Desblo;
		public bool nivel8Desblo;
		public bool nivel9Desblo;
		public bool nivel10Desblo;
		
	}

}
