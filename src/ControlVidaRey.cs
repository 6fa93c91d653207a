/*
 * Each frame, Update copies Rey.vida into a static field and shows the matching entry of vidaRey
 * on this object's SpriteRenderer. When the value drops to zero or below, it sets Rey.huye
 * instead. Start caches the renderer before the first Update.
 */
using UnityEngine;

public class ControlVidaRey : MonoBehaviour
{
    /// <summary>
    /// The branches index 0 to 15, so the array needs at least 16 sprites.
    /// </summary>
    public Sprite[] vidaRey;
    /// <summary>
    /// Static, so one value is shared by every instance, and it is overwritten each frame.
    /// </summary>
    public static int indicador = 0;
    private SpriteRenderer spriteRenderer;
    void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    private void Update()
    {
        indicador = Rey.vida;
        // Apart from the above-40 case, only exact values match. For example, vida 39 or 35 hits
        // no branch, so the last sprite set stays on screen.
        if (indicador > 40)
            spriteRenderer.sprite = vidaRey[0];
        else if (indicador == 37)
            spriteRenderer.sprite = vidaRey[1];
        else if (indicador == 34)
            spriteRenderer.sprite = vidaRey[2];
        else if (indicador == 31)
            spriteRenderer.sprite = vidaRey[3];
        else if (indicador == 28)
            spriteRenderer.sprite = vidaRey[4];
        else if (indicador == 25)
            spriteRenderer.sprite = vidaRey[5];
        else if (indicador == 20)
            spriteRenderer.sprite = vidaRey[6];
        else if (indicador == 18)
            spriteRenderer.sprite = vidaRey[7];
        else if (indicador == 14)
            spriteRenderer.sprite = vidaRey[8];
        else if (indicador == 12)
            spriteRenderer.sprite = vidaRey[9];
        else if (indicador == 10)
            spriteRenderer.sprite = vidaRey[10];
        else if (indicador == 8)
            spriteRenderer.sprite = vidaRey[11];
        else if (indicador == 6)
            spriteRenderer.sprite = vidaRey[12];
        else if (indicador == 4)
            spriteRenderer.sprite = vidaRey[13];
        else if (indicador == 3)
            spriteRenderer.sprite = vidaRey[14];
        else if (indicador == 1)
            spriteRenderer.sprite = vidaRey[15];
        else if (indicador <= 0)
            Rey.huye = true;
    }
}
