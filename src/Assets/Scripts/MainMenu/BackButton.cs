/*
 * Clicking this object's collider loads the MainMenu scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackButton : MonoBehaviour {
	void OnMouseDown() {
		SceneManager.LoadScene("MainMenu");
	}
}
