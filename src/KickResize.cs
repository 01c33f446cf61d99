/*
 * Places the attached GUITexture using screen fractions, matching the rect in KickAnim.
 */
using UnityEngine;

public class KickResize : MonoBehaviour
{
    private void Start()
    {
        GetComponent<GUITexture>().pixelInset = new Rect(Screen.width * 0.4f, Screen.height * 0.129f, Screen.width * 0.429f, Screen.height * 0.686f);
    }
}
