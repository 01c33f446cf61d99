/*
 * Places the attached GUITexture using screen fractions, with its bottom edge below the screen (y
 * −0.099).
 */
using UnityEngine;

public class FloorResize : MonoBehaviour
{
    private void Start()
    {
        GetComponent<GUITexture>().pixelInset = new Rect(Screen.width * 0.6f, Screen.height * -0.099f, Screen.width * 0.429f, Screen.height * 0.686f);
    }
}
