using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the overlay Image in from black after a scene load, or after colorFloat is set back to 255.
/// At 0 it writes nothing, so Levels' own fade to black on the same Image is left alone.
/// </summary>
public class Fade : MonoBehaviour {

    public float colorFloat = 255;

    void Update () {
        if (colorFloat > 0)
        {
            colorFloat -= 5;
            GetComponent<Image>().color = new Color32(0, 0, 0, (byte)colorFloat);
        }
    }
}
