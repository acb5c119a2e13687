/*
 * Shows the chalk target hand on the board and checks every frame whether either player's hand
 * matches it. On a match it scores that player, picks a fresh target, plays the erase sound and
 * redraws the chalk fingers. Player hands are read through the static state lists that
 * HandController and Player2Controller publish.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

using GGJ.Objects.Hand;
using GGJ.Helpers;

public class BoardHandController : MonoBehaviour {

	private Hand boardHand;
	public GameObject parent;
	public float handColour;

	/// <summary>
	/// Five values, one per finger in Thumb-to-Pinky order, each 0 or 1.
	/// </summary>
	private List<int> targetStates;

	public AudioClip eraseSound;
	private AudioSource soundSource;
    
    void Start () {
        boardHand = new Hand(parent, "chalk");
		// Both player hands start with every finger open (all zeros), so seeding from all zeros
		// guarantees the first target differs in three fingers and nobody matches at once.
		targetStates = TargetHelper.getNewTarget(new List<int>{0,0,0,0,0});
		soundSource = GetComponent<AudioSource>();
		updateHand();
    }

	private void updateHand() {
		boardHand.setStates(targetStates);

		// The "inactive" list holds all three state objects of every finger, the shown one
		// included. So every object drops to Default first, and then the current ones are lifted;
		// swapping these steps would hide the whole hand.
		List<GameObject> inactiveFingerStates = boardHand.getInactiveFingerStates();
        inactiveFingerStates.ForEach(f => f.GetComponent<SpriteRenderer>().sortingLayerName = "Default");

        List<GameObject> activeFingerStates = boardHand.getActiveFingerStates();
        activeFingerStates.ForEach(f => f.GetComponent<SpriteRenderer>().sortingLayerName = "BoardHand");

		// Looks the chalk hand base up by name in the scene and keeps it on the board layer with
		// the fingers.
		GameObject basechalk = GameObject.Find("handbasechalk");
        basechalk.GetComponent<SpriteRenderer>().sortingLayerName = "BoardHand";
	}
    
    private bool isCorrectStates() {
        // Player 1 is tested first, so if both hands match in the same frame only p1 scores.
        if (targetStates.SequenceEqual(HandController.handState)) {
            ScoreController.addScore("p1");
            return true;
        } else if (targetStates.SequenceEqual(Player2Controller.handState2)) {
            ScoreController.addScore("p2");
            return true;
        }
        return false;
    }

    // Update is called once per frame
    void Update () {
        if (isCorrectStates()) {
			// The old target is passed in so the next one differs from it in at least three
			// fingers.
			targetStates = TargetHelper.getNewTarget(targetStates);
			soundSource.PlayOneShot(eraseSound, 0.9F);
			updateHand();
		}
    }
}
