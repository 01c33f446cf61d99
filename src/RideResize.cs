/*
 * Sets the GUI texture's rectangle from screen fractions once, as RideAnim's Start does.
 */
using UnityEngine;

public class RideResize : MonoBehaviour {

	void Start () {
        this.GetComponent<GUITexture>().pixelInset = new Rect(Screen.width * 0.739f, Screen.height * 0.499f, Screen.width * 0.307f, Screen.height * 0.49f); 
    }
}
