/*
 * Each frame, copies the tree's life from Arbol.vidaArbol into the static indicador and shows the
 * matching sprite; at zero or less it spends one GameManager attempt and loads the GameOver scene.
 */
using UnityEngine;

public class ControlVidaArbol : MonoBehaviour {

	// sprites de diferentes vidas
	public Sprite[] vidaArbol;
	
	// vidaArbol en update
	public static int indicador;
	
	/// <summary>
	/// Assigned in Start, so Update needs a SpriteRenderer on this object.
	/// </summary>
	SpriteRenderer spriteRenderer;
	
	// Use this for initialization
	void Start () {
		spriteRenderer = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update(){
		
		indicador = Arbol.vidaArbol;
		
		// Life n from 1 to 10 shows vidaArbol[n - 1]; for example, 7 shows index 6. Values above
		// 10 keep the current sprite.
		if (indicador == 10){
			spriteRenderer.sprite = vidaArbol[9];
		} else if(indicador == 9){
			spriteRenderer.sprite = vidaArbol[8];
		}
		else if(indicador == 8){
			spriteRenderer.sprite = vidaArbol[7];
		}
		else if(indicador == 7){
			spriteRenderer.sprite = vidaArbol[6];
		}
		else if(indicador == 6){
			spriteRenderer.sprite = vidaArbol[5];
		}
		else if(indicador == 5){
			spriteRenderer.sprite = vidaArbol[4];
		}
		else if(indicador == 4){
			spriteRenderer.sprite = vidaArbol[3];
		}
		else if(indicador == 3){
			spriteRenderer.sprite = vidaArbol[2];
		}
		else if(indicador == 2){
			spriteRenderer.sprite = vidaArbol[1];
		}
		else if(indicador == 1){
			spriteRenderer.sprite = vidaArbol[0];
		}
		else if(indicador <= 0){
			// Index 10 needs vidaArbol to hold at least 11 sprites.
			spriteRenderer.sprite = vidaArbol[10];
			GameManager.intentosVidas--;
			Application.LoadLevel("GameOver");
		}
	}
}
