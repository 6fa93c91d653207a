using UnityEngine;

/// <summary>
/// Controla la vida de Axel, cambiando entre 11 sprites de estado de vida
/// basándose en la vida actual de Axel. Muestra visualmente cuánta vida le queda.
/// </summary>
public class ControlVidaAxel : MonoBehaviour {

	// Sprites de diferentes estados de vida (0-10)
	public Sprite[] vidaAxel;
	
	// Indicador de vida actual
	public static int indicador;
	
	// Referencia al componente renderer para cambiar sprites
	SpriteRenderer spriteRenderer;
	
	/// <summary>
	/// Obtiene la referencia al componente SpriteRenderer.
	/// </summary>
	void Start () {
		// The object must carry a SpriteRenderer; without one, every Update throws when it sets
		// the sprite.
		spriteRenderer = GetComponent<SpriteRenderer>();
	}
	
	/// <summary>
	/// Actualiza el sprite de vida mostrado según la cantidad de vida de Axel.
	/// Lee la vida del script del nivel 6 o del script general, según el nivel activo.
	/// Cuando la vida llega a 0, descuenta un intento y carga la escena de GameOver.
	/// </summary>
	void Update(){
		
		// Leer vida del nivel correspondiente
		if (Nivel6.gOverSeis == true){
			// Level six keeps Axel's health in its own script, which Nivel6.gOverSeis selects.
			indicador = ControlAxelLvlSeis.aguante;
		}
		else{
			indicador = ControlAxel.aguante;
		}
		
		// Mostrar sprite según vida restante (10 = lleno, 0 = vacío)
		if (indicador == 10){
			// Health n shows element n-1, so 10 shows index 9; values above 10 leave the sprite
			// unchanged.
			spriteRenderer.sprite = vidaAxel[9];
		}
		
		else if(indicador == 9){
			spriteRenderer.sprite = vidaAxel[8];
		}
		else if(indicador == 8){
			spriteRenderer.sprite = vidaAxel[7];
		}
		else if(indicador == 7){
			spriteRenderer.sprite = vidaAxel[6];
		}
		else if(indicador == 6){
			spriteRenderer.sprite = vidaAxel[5];
		}
		else if(indicador == 5){
			spriteRenderer.sprite = vidaAxel[4];
		}
		else if(indicador == 4){
			spriteRenderer.sprite = vidaAxel[3];
		}
		else if(indicador == 3){
			spriteRenderer.sprite = vidaAxel[2];
		}
		else if(indicador == 2){
			spriteRenderer.sprite = vidaAxel[1];
		}
		else if(indicador == 1){
			spriteRenderer.sprite = vidaAxel[0];
		}
		else if(indicador <= 0){
			// Index 10 is the empty bar, so the array needs 11 sprites.
			spriteRenderer.sprite = vidaAxel[10];
			GameManager.intentosVidas--; // Descuenta un intento
			Application.LoadLevel("GameOver"); // Carga escena de game over
		}
	}
}
