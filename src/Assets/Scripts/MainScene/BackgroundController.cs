using UnityEngine;

public class BackgroundController : MonoBehaviour {

	public GameObject clockSmallHand, clockBigHand;

	void Start () {

	}
	
	void Update () {
		int pointsScored = ScoreController.player1Score + ScoreController.player2Score;
		// This is integer division, so the factor is 1 for 0–9 points, 2 for 10, 4 for 15, and 10
		// for 18.
		float speedScaling = 20 / (20 - pointsScored);
		// six degrees per second for the big, 30 for the small
		clockBigHand.transform.Rotate(Vector3.back, Time.deltaTime * (6 * speedScaling));
		clockSmallHand.transform.Rotate(Vector3.back, Time.deltaTime * (30 * speedScaling));
	}
}
