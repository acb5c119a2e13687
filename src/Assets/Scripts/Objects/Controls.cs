/*
 * Maps a five-key list to named finger keys, so input code can ask for a player's Thumb or Pinky
 * key.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GGJ {
    namespace Objects {
        
        public class ControlScheme {
            public KeyCode Thumb;
            public KeyCode Index;
            public KeyCode Middle;
            public KeyCode Ring;
            public KeyCode Pinky;

            /// <summary>
            /// Reads entries 0 to 4 in Thumb-to-Pinky order. Extra entries are ignored, and fewer
            /// than five throws ArgumentOutOfRangeException.
            /// </summary>
            public ControlScheme(List<KeyCode> controls) {
                Thumb = controls[0];
                Index = controls[1];
                Middle = controls[2];
                Ring = controls[3];
                Pinky = controls[4];
            }
        }
    }
}
