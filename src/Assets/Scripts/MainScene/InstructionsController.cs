/*
 * Shows the control-scheme sprite for the chosen mode. Return starts the scene named Main and
 * Escape goes back to MainMenu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class InstructionsController : MonoBehaviour {
    public GameObject instructions;
    
    void Start() {
		// Picks the controlsIntimate or controlsNormal sprite from Resources according to
		// GameController.isIntimate.
		instructions.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(GameController.isIntimate ? "controlsIntimate" : "controlsNormal");
    }

    
    void Update () {
        if (Input.GetKeyDown(KeyCode.Return)) {
            SceneManager.LoadScene("Main");
        }
		if (Input.GetKeyDown(KeyCode.Escape)) {
            SceneManager.LoadScene("MainMenu");
        }
	}
}
