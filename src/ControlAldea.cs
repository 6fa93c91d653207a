/*
 * Each frame, this reads the static Arbol.vidaArbol and shows sprite 0 at 5 or sprite 1 at 1; at
 * any other value it shows sprite 2 only when TiempoJuego.timer is zero, and otherwise keeps the
 * last sprite.
 */
using UnityEngine;

public class ControlAldea : MonoBehaviour
{
	public Sprite[] vidaAldea;
	public int indicador;
	private SpriteRenderer spriteRenderer;

	void Start () {
		spriteRenderer = GetComponent<SpriteRenderer> ();
	}

	void Update () {
		indicador = Arbol.vidaArbol;
		if(indicador == 5)
		{
			spriteRenderer.sprite = vidaAldea [0];
		}
		else if(indicador == 1)
		{
			spriteRenderer.sprite = vidaAldea[1];
		}
		else if(TiempoJuego.timer == 0)
		{
			spriteRenderer.sprite = vidaAldea[2];
		}
		// Checked after the chain, so transformation overrides any life-based sprite.
		if (ControlAxel.transformacion)
		{
			spriteRenderer.sprite = vidaAldea[2];
		}
	}
}
