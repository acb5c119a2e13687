/*
 * Clicking this object's collider loads the scene named main.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class StartButton : MonoBehaviour {
	void OnMouseDown() {
		SceneManager.LoadScene("main");
	}
}
