using UnityEngine;

public class Mina : MonoBehaviour {

	public Sprite[] vidaMina;	
	public int indicador;
	private SpriteRenderer spriteRender;

	// Use this for initialization
	void Start () {
		spriteRender = GetComponent<SpriteRenderer> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Only the value 1 changes the sprite; other health values keep the current sprite.
		indicador=Arbol.vidaArbol;
		if(indicador==1){
			spriteRender.sprite = vidaMina[0];
		}
		// Victory or transformation overrides the low-health sprite because it is assigned later
		// in the frame.
		if(ControlAxel.gano){
			spriteRender.sprite = vidaMina[1];
		}
		if(ControlAxel.transformacion){
			spriteRender.sprite = vidaMina[1];
		}
	}
}
