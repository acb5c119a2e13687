/*
 * Makes random five-finger target patterns for the board hand, and each new pattern differs from
 * the previous one in at least three fingers.
 */
using UnityEngine;
using System.Collections.Generic;

using GGJ.Objects.Hand;

namespace GGJ {
    namespace Helpers {
        public class TargetHelper {
            
            public static List<int> generateNewTarget() {
				// Random.Range with int arguments excludes its upper bound, so every entry is 0 or
				// 1 and a target never holds 2.
				return new List<int>() { Random.Range(0,2), Random.Range(0,2), Random.Range(0,2), Random.Range(0,2), Random.Range(0,2) };
            }

            private static bool isDifferentEnough(List<int> nTarget, List<int> oTarget) {
                int different = 0;
                for (int i = 0; i < nTarget.Count; i++) {
                    if (!nTarget[i].Equals(oTarget[i])) different++;
                }
                // Needs three or more of five positions to differ. For example, against all zeros,
                // {1,1,0,0,0} differs in two and is rejected, while {1,1,1,0,0} passes.
                return different > 2;
            }

            public static List<int> getNewTarget(List<int> previousTarget) {
                var newTarget = generateNewTarget();
                do {
                    // The first candidate is always replaced, and the loop retries until
                    // isDifferentEnough accepts one.
                    newTarget = generateNewTarget();
                } while (!isDifferentEnough(newTarget, previousTarget));

                return newTarget;
            }
		}
	}
}
