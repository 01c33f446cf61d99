/*
 * Toggles this object's Image between managerN's pressed sprite tinted white and its unPressed
 * sprite tinted dark grey, with isPressed recording which one is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChecksControl : MonoBehaviour {

	public ManagerN managerN;

	bool isPressed;
	Image img;

	Color squareCol = new Color (74.0f/255, 74.0f/255, 74.0f/255, 1f);
	Color fullCol = new Color (255.0f/255, 255.0f/255, 255.0f/255, 1f);

	// Use this for initialization
	void Start () {
		img = GetComponent<Image> ();
	}

	public void Press () {
		if (!isPressed) {
			img.sprite = managerN.pressed;
			img.color = fullCol;
			isPressed = true;
		} else {
			img.sprite = managerN.unPressed;
			img.color = squareCol;
			isPressed = false;
		}
	}

	/// <summary>
	/// Unlike Press, this always resets to the unpressed look, whatever the current state.
	/// </summary>
	public void UnPress () {
		img.sprite = managerN.unPressed;
		img.color = squareCol;
		isPressed = false;
	}
}
