/*
 * Models one finger as three sprite objects indexed by the state enum, with an int currentState
 * selecting the shown one. currentStateObject is recomputed whenever the state changes, so Hand
 * can read which object to raise and which to lower. States cycle open, crossed, closed and back
 * to open, and can also be set directly from a target list. Hand only reads currentState and
 * currentStateObject and never writes them, so they stay in step.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GGJ {
    namespace Objects {
        namespace Hand {
            
    		public class Finger {
                public enum state {
    				OPEN, CROSSED, CLOSED
    			}

                /// <summary>
                /// Position equals the enum value: 0 open, 1 crossed, 2 closed.
                /// </summary>
                List<GameObject> stateObjects = new List<GameObject>();
                public string name;
                public int currentState;
                public GameObject currentStateObject;
                
                public Finger(string name, GameObject open, GameObject crossed, GameObject closed) {
                    this.name = name;
                    // Inserting at 0, 1 and 2 in order grows the list one slot at a time, so this
                    // acts like three Adds.
                    this.stateObjects.Insert((int)state.OPEN, open);
                    this.stateObjects.Insert((int)state.CROSSED, crossed);
                    this.stateObjects.Insert((int)state.CLOSED, closed);
                    this.currentState = (int)state.OPEN;
                    this.currentStateObject = this.stateObjects[this.currentState];
                }

                public string getName() {
                    return name;
                }

                /// <summary>
                /// Returns a new list without the current object, so changing it leaves the finger
                /// untouched.
                /// </summary>
                public List<GameObject> getInActiveStates() {
                    List<GameObject> inactiveStates = new List<GameObject>(stateObjects);
					inactiveStates.Remove(currentStateObject);
                    return inactiveStates;
                }
				
                /// <summary>
                /// Returns the live list with all three objects, the current one included, not a
                /// copy.
                /// </summary>
                public List<GameObject> getAllStates() {
                    return this.stateObjects;
                }

                /// <summary>
                /// Cycles 0 to 1 to 2 and wraps from 2 back to 0.
                /// </summary>
                public void changeState() {
					if (currentState == (int)state.CLOSED) {
						currentState = (int)state.OPEN;
					} else {
						this.currentState ++;
					}
					updateFinger();
                }

                /// <summary>
                /// The value is used directly as an index into stateObjects, so it must be 0, 1 or
                /// 2.
                /// </summary>
                public void changeState(int state) {
                    this.currentState = state;
                    updateFinger();
                }

                private void updateFinger() {
                    this.currentStateObject = this.stateObjects[this.currentState];
                }

    		}
        }
    }
}
