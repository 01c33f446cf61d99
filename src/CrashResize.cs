/*
 * Places the attached GUITexture using screen fractions, with the y fraction at 0.68.
 */
using UnityEngine;

public class CrashResize : MonoBehaviour
{
    private void Start()
    {
        GetComponent<GUITexture>().pixelInset = new Rect(Screen.width * 0.169f, Screen.height * 0.68f, Screen.width * 0.245f, Screen.height * 0.343f);
    }
}
