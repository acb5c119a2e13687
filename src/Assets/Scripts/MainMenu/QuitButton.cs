/*
 * Clicking this object exits the application through Application.Quit.
 */
using UnityEngine;

public class QuitButton : MonoBehaviour {
	void OnMouseDown() {
		Application.Quit();
	}
}
