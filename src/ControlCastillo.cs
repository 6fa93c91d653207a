/*
 * The castle sprite follows the static Arbol.vidaArbol each frame, as the village does; the win
 * branch, which plays ganeAudio and shows sprite 2, runs only while life is neither 5 nor 1.
 */
using UnityEngine;

public class ControlCastillo : MonoBehaviour
{
	public Sprite[] vidaArbol;
	public int indicador;
	private SpriteRenderer spriteRenderer;
	public AudioClip ganeAudio;

	void Start () {
		spriteRenderer = GetComponent<SpriteRenderer> ();
	}

	void Update () {
		indicador = Arbol.vidaArbol;
		if(indicador == 5)
		{
			spriteRenderer.sprite = vidaArbol [0];
		}
		else if(indicador == 1)
		{
			spriteRenderer.sprite = vidaArbol[1];
		}
		else if(ControlAxel.gano)
		{
			// Started once: a Play every frame would restart the clip.
			if(audio.clip != ganeAudio){
				audio.clip = ganeAudio;
				audio.loop = false;
				audio.Play();
			}
			spriteRenderer.sprite = vidaArbol[2];
		}
		// Runs last, so transformation overrides any sprite chosen above.
		if (ControlAxel.transformacion)
		{
			spriteRenderer.sprite = vidaArbol[2];
		}
	}
}
