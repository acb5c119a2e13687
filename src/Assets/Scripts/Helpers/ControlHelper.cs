/*
 * Holds fixed key layouts for both players and builds each player's ControlScheme from either the
 * normal or the intimate set. Each list's order maps to Thumb, Index, Middle, Ring and Pinky.
 */
using UnityEngine;
using System.Collections.Generic;

using GGJ.Objects;

namespace GGJ {
    namespace Helpers {
        public static class ControlHelper {
			public static List<KeyCode> player1Normal = new List<KeyCode> { KeyCode.A, KeyCode.W, KeyCode.E, KeyCode.R, KeyCode.T };
			public static List<KeyCode> player1Intimate = new List<KeyCode> { KeyCode.X, KeyCode.D, KeyCode.T, KeyCode.Y, KeyCode.N };

			public static List<KeyCode> player2Normal = new List<KeyCode> { KeyCode.B, KeyCode.H, KeyCode.J, KeyCode.K, KeyCode.L };
			public static List<KeyCode> player2Intimate = new List<KeyCode> { KeyCode.V, KeyCode.G, KeyCode.U, KeyCode.I, KeyCode.L };

			public static ControlScheme p1Controls;
			public static ControlScheme p2Controls;

			/// <summary>
			/// Must run before either hand controller reads p1Controls or p2Controls, because both
			/// stay null until then. GameController.Start calls it with the mode picked in the main
			/// menu.
			/// </summary>
			public static void setupControls(bool isIntimate) {
				if (isIntimate) {
					p1Controls = new ControlScheme(player1Intimate);
					p2Controls = new ControlScheme(player2Intimate);
				} else {
					p1Controls = new ControlScheme(player1Normal);
					p2Controls = new ControlScheme(player2Normal);
				}
			}
        }
    }
}
