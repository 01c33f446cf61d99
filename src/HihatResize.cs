using UnityEngine;

public class HihatResize : MonoBehaviour
{
    private void Start()
    {
        GetComponent<GUITexture>().pixelInset = new Rect((float)Screen.width * -0.044f, (float)Screen.height * 0.461f, (float)Screen.width * 0.245f, (float)Screen.height * 0.392f);
    }
}
