/*
 * Clicking selects the normal key layout, then loads the instructions scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayButton : MonoBehaviour {
	void OnMouseDown() {
		GameController.isIntimate = false;
		SceneManager.LoadScene("instructions");
	}
}
