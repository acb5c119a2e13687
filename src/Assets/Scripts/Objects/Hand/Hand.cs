/*
 * Builds a five-finger hand from a parent object's children, named like thumbopen, thumbtwist and
 * thumbclose plus an optional suffix. Finger order is fixed as Thumb, Index, Middle, Ring and
 * Pinky, and that position order matches the target lists from TargetHelper, the key order in
 * ControlScheme, and the lists from getStates and setStates. Controllers change fingers by name or
 * set all five from a list. They then read the shown objects to restack sorting layers and read
 * the states back as plain ints for comparison. State lives only in the Finger objects; the int
 * lists that go in or come out are separate lists.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GGJ {
    namespace Objects {
        namespace Hand {
            
            public class Hand {
                /// <summary>
                /// Always five entries after construction, in Thumb-to-Pinky order.
                /// </summary>
                List<Finger> fingers = new List<Finger>();
                GameObject parent;

                /// <summary>
                /// Each child lookup must succeed, because reading .gameObject from a missing child
                /// throws.
                /// </summary>
                public Hand(GameObject parent) {
                    this.parent = parent;
                    this.fingers = new List<Finger>() {
                        new Finger("Thumb", parent.transform.FindChild("thumbopen").gameObject, parent.transform.FindChild("thumbtwist").gameObject, parent.transform.FindChild("thumbclose").gameObject),
                        new Finger("Index", parent.transform.FindChild("indexopen").gameObject, parent.transform.FindChild("indextwist").gameObject, parent.transform.FindChild("indexclose").gameObject),
                        new Finger("Middle", parent.transform.FindChild("middleopen").gameObject, parent.transform.FindChild("middletwist").gameObject, parent.transform.FindChild("middleclose").gameObject),
                        new Finger("Ring", parent.transform.FindChild("ringopen").gameObject, parent.transform.FindChild("ringtwist").gameObject, parent.transform.FindChild("ringclose").gameObject),
                        new Finger("Pinky", parent.transform.FindChild("pinkyopen").gameObject, parent.transform.FindChild("pinkytwist").gameObject, parent.transform.FindChild("pinkyclose").gameObject)
                    };
                }

                /// <summary>
                /// The suffix is appended to every child name; for example, "chalk" looks up
                /// thumbopenchalk.
                /// </summary>
                public Hand(GameObject parent, string assetSuffix) {
                    this.parent = parent;
                    this.fingers = new List<Finger>() {
                        new Finger("Thumb", parent.transform.FindChild("thumbopen" + assetSuffix).gameObject, parent.transform.FindChild("thumbtwist" + assetSuffix).gameObject, parent.transform.FindChild("thumbclose" + assetSuffix).gameObject),
                        new Finger("Index", parent.transform.FindChild("indexopen" + assetSuffix).gameObject, parent.transform.FindChild("indextwist" + assetSuffix).gameObject, parent.transform.FindChild("indexclose" + assetSuffix).gameObject),
                        new Finger("Middle", parent.transform.FindChild("middleopen" + assetSuffix).gameObject, parent.transform.FindChild("middletwist" + assetSuffix).gameObject, parent.transform.FindChild("middleclose" + assetSuffix).gameObject),
                        new Finger("Ring", parent.transform.FindChild("ringopen" + assetSuffix).gameObject, parent.transform.FindChild("ringtwist" + assetSuffix).gameObject, parent.transform.FindChild("ringclose" + assetSuffix).gameObject),
                        new Finger("Pinky", parent.transform.FindChild("pinkyopen" + assetSuffix).gameObject, parent.transform.FindChild("pinkytwist" + assetSuffix).gameObject, parent.transform.FindChild("pinkyclose" + assetSuffix).gameObject)
                    };
                }

                /// <summary>
                /// The name must match one of Thumb, Index, Middle, Ring or Pinky exactly.
                /// Otherwise Find returns null and the next call throws NullReferenceException.
                /// </summary>
                public void changeFinger(string finger) {
                    var targetFinger = fingers.Find(f => f.name == finger);
                    targetFinger.changeState();
                }
                /// <summary>
                /// The name must match a finger, and the state must be 0, 1 or 2.
                /// </summary>
                public void changeFinger(string finger, int state) {
                    var targetFinger = fingers.Find(f => f.name == finger);
                    targetFinger.changeState(state);
                }
                /// <summary>
                /// Position i sets finger i, so the list needs at least five entries; extra ones
                /// are ignored.
                /// </summary>
                public void setStates(List<int> states) {
                    for (int i=0;i<fingers.Count;i++) {
                        fingers[i].changeState(states[i]);
                    }
                }

                /// <summary>
                /// Returns a new list in finger order, such as {0,2,0,1,0} for a crossed ring
                /// finger and a closed index finger.
                /// </summary>
                public List<int> getStates () {
                    List<int> states = new List<int>();
                    fingers.ForEach(f => {
                        states.Add(f.currentState);
                    });
                    return states;
                }
                
                /// <summary>
                /// Five objects, one current object per finger.
                /// </summary>
                public List<GameObject> getActiveFingerStates() {
                    List<GameObject> activeFingerStates = new List<GameObject>();
                    fingers.ForEach(f => {
                        activeFingerStates.Add(f.currentStateObject);
                    });
                    return activeFingerStates;
                }

                /// <summary>
                /// Returns all fifteen objects, three per finger, the current ones included. This
                /// is why callers reset everything before raising the active ones.
                /// </summary>
                public List<GameObject> getInactiveFingerStates() {
                    List<GameObject> inactiveFingerStates = new List<GameObject>();
                    fingers.ForEach(f => {
                        inactiveFingerStates.AddRange(f.getAllStates());
                    });
                    return inactiveFingerStates;
                }
            }
        }
    }
}
