/*
 * Places the attached GUITexture using screen fractions, with a negative x that moves it partly
 * off the left edge.
 */
using UnityEngine;

public class HihatResize : MonoBehaviour
{
    private void Start()
    {
        GetComponent<GUITexture>().pixelInset = new Rect(Screen.width * -0.044f, Screen.height * 0.461f, Screen.width * 0.245f, Screen.height * 0.392f);
    }
}
