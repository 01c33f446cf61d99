/*
 * Sets the GUI texture's pixel rectangle once from screen fractions, the same fractions
 * RideBellAnim uses.
 */
using UnityEngine;

public class RideBellRezise : MonoBehaviour {

    void Start () {
	
            this.GetComponent<GUITexture>().pixelInset = new Rect(Screen.width * 0.835f, Screen.height * 0.735f, Screen.width * 0.095f, Screen.height * 0.127f);
    }
}
