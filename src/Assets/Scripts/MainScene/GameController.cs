/*
 * Keeps the chosen mode and winner id as statics across scene loads, and builds the key schemes
 * when the scene starts.
 */
using UnityEngine;

using GGJ.Objects;
using GGJ.Helpers;

public class GameController : MonoBehaviour {
    public static bool isIntimate;
    public static string winner = "p1";

    void Start() {
		ControlHelper.setupControls(isIntimate);
    }
    
    void Update () {
    }
}
