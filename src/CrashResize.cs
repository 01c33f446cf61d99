using UnityEngine;

public class CrashResize : MonoBehaviour
{
    private void Start()
    {
        // Same fractions as CrashAnim.Start except y, which is 0.68 of screen height here.
        GetComponent<GUITexture>().pixelInset = new Rect((float)Screen.width * 0.169f, (float)Screen.height * 0.68f, (float)Screen.width * 0.245f, (float)Screen.height * 0.343f);
    }
}
