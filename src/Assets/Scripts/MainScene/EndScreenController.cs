/*
 * Shows the winner sprite, such as "winnerp2", and returns to the main menu on Return.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class EndScreenController : MonoBehaviour {

	public GameObject congratsObject;

	void Start () {
		congratsObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("winner" + GameController.winner);
	}
	
	void Update () {
		if (Input.GetKeyDown(KeyCode.Return)) {
            SceneManager.LoadScene("MainMenu");
        }
	}
}
