/*
 * Drives player 2's hand the same way HandController drives player 1's. Keys from
 * ControlHelper.p2Controls cycle single fingers, and the sprites are restacked. The resulting
 * states land in the static handState2, which BoardHandController checks when player 1's hand does
 * not match. The isPlayer1 flag only chooses between the handbase_p1 and handbase_p2 objects for
 * layering.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using GGJ.Objects.Hand;
using GGJ.Helpers;

public class Player2Controller : MonoBehaviour {
    
	private Hand playerHand;
    public GameObject handObject;
	/// <summary>
	/// Shared static read by BoardHandController to score p2. It is null until the first updateHand
	/// call.
	/// </summary>
	public static List<int> handState2;
	public bool isPlayer1;

	void Start () {
        playerHand = new Hand(handObject);
        updateHand();
    }

	private void updateHand() {
		// The inactive list also contains the current objects, so lowering everything to Default
		// must come before raising the current five to MainHand.
		List<GameObject> inactiveFingerStates = playerHand.getInactiveFingerStates();
        inactiveFingerStates.ForEach(f => f.GetComponent<SpriteRenderer>().sortingLayerName = "Default");

        List<GameObject> activeFingerStates = playerHand.getActiveFingerStates();
        activeFingerStates.ForEach(f => f.GetComponent<SpriteRenderer>().sortingLayerName = "MainHand");

		// Set isPlayer1 to false in the inspector so this finds handbase_p2.
		GameObject handBase = GameObject.Find("handbase_" + (isPlayer1 ? "p1" : "p2"));
        handBase.GetComponent<SpriteRenderer>().sortingLayerName = "MainHand";

        // Stores a freshly built list, so BoardHandController sees the state as of the last
        // redraw.
        handState2 = playerHand.getStates();
    }

	/// <summary>
	/// Checks all five keys in one pass, so simultaneous presses change several fingers in the same
	/// frame.
	/// </summary>
	private bool handleInput() {
        bool inputHandled = false;

        if (Input.GetKeyDown(ControlHelper.p2Controls.Thumb)) {
            playerHand.changeFinger("Thumb");
            inputHandled = true;
        }
        if (Input.GetKeyDown(ControlHelper.p2Controls.Index)) {
            playerHand.changeFinger("Index");
            inputHandled = true;
        }
        if (Input.GetKeyDown(ControlHelper.p2Controls.Middle)) {
            playerHand.changeFinger("Middle");
            inputHandled = true;
        }
        if (Input.GetKeyDown(ControlHelper.p2Controls.Ring)) {
            playerHand.changeFinger("Ring");
            inputHandled = true;
        }
        if (Input.GetKeyDown(ControlHelper.p2Controls.Pinky)) {
            playerHand.changeFinger("Pinky");
            inputHandled = true;
        }
        return inputHandled;
    }

	void Update () {
		// Restacks and republishes only when some finger changed.
		if (handleInput()) {
            updateHand();
        }
	}
}
