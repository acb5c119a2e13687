/*
 * Clicking selects the intimate key layout, then loads the instructions scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayIntimateButton : MonoBehaviour {
	void OnMouseDown() {
		GameController.isIntimate = true;
		SceneManager.LoadScene("instructions");
	}
}
