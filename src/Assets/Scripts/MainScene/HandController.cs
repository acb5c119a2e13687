/*
 * Drives player 1's hand. On each key press it cycles one finger through open, crossed and closed,
 * restacks the sprite layers, and publishes the finger states in the static handState.
 * BoardHandController compares handState with its target to award p1 points. The keys always come
 * from ControlHelper.p1Controls; isPlayer1 only picks which hand base object is raised.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using GGJ.Objects.Hand;
using GGJ.Helpers;

public class HandController : MonoBehaviour {

	private Hand playerHand;
    public GameObject handObject;
	/// <summary>
	/// Static, so one value is shared by every instance and read by BoardHandController. It stays
	/// null until Start runs updateHand.
	/// </summary>
	public static List<int> handState;
	public bool isPlayer1;
    
    void Start () {
        playerHand = new Hand(handObject);
		updateHand();
    }

    private void updateHand() {
		
        // Every state object is first sent to Default, because the inactive list includes the
        // current ones. The five current objects are then raised to MainHand.
        List<GameObject> inactiveFingerStates = playerHand.getInactiveFingerStates();
        inactiveFingerStates.ForEach(f => f.GetComponent<SpriteRenderer>().sortingLayerName = "Default");

        List<GameObject> activeFingerStates = playerHand.getActiveFingerStates();
        activeFingerStates.ForEach(f => f.GetComponent<SpriteRenderer>().sortingLayerName = "MainHand");

		// For example, isPlayer1 true finds the object named handbase_p1.
		GameObject handBase = GameObject.Find("handbase_" + (isPlayer1 ? "p1" : "p2"));
        handBase.GetComponent<SpriteRenderer>().sortingLayerName = "MainHand";

        // getStates builds a new list, so this is a snapshot that changes only on the next redraw.
        handState = playerHand.getStates();
    }

    /// <summary>
    /// Each key is tested on its own, so several fingers can change in one frame. Returns true if
    /// any key was pressed.
    /// </summary>
    private bool handleInput() {
        bool inputHandled = false;

        if (Input.GetKeyDown(ControlHelper.p1Controls.Thumb)) {
            playerHand.changeFinger("Thumb");
            inputHandled = true;
        }
        if (Input.GetKeyDown(ControlHelper.p1Controls.Index)) {
            playerHand.changeFinger("Index");
            inputHandled = true;
        }
        if (Input.GetKeyDown(ControlHelper.p1Controls.Middle)) {
            playerHand.changeFinger("Middle");
            inputHandled = true;
        }
        if (Input.GetKeyDown(ControlHelper.p1Controls.Ring)) {
            playerHand.changeFinger("Ring");
            inputHandled = true;
        }
        if (Input.GetKeyDown(ControlHelper.p1Controls.Pinky)) {
            playerHand.changeFinger("Pinky");
            inputHandled = true;
        }
        return inputHandled;
    }

    void Update() {
        // The redraw runs only on frames with input, which keeps handState unchanged otherwise.
        if (handleInput()) {
            updateHand();
        }
    }
}
