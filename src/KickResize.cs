using UnityEngine;

public class KickResize : MonoBehaviour
{
    private void Start()
    {
        // Must match KickAnim.Start so both kick overlays line up.
        GetComponent<GUITexture>().pixelInset = new Rect((float)Screen.width * 0.4f, (float)Screen.height * 0.129f, (float)Screen.width * 0.429f, (float)Screen.height * 0.686f);
    }
}
