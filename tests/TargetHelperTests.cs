/*
 * Chains 200 calls of TargetHelper.getNewTarget, feeding each result back in, so the rules are
 * checked from many starting targets: five entries, each 0 or 1, with three or more differing from
 * the previous target.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

using GGJ.Helpers;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TargetHelperTests {
    [Fact]
    public void NewTargetIsOpenOrCrossedAndDiffersInThreeOrMoreFingers() {
        var target = new List<int> { 0, 0, 0, 0, 0 };
        for (int i = 0; i < 200; i++) {
            var next = TargetHelper.getNewTarget(target);
            Assert.Equal(5, next.Count);
            Assert.All(next, state => Assert.InRange(state, 0, 1));
            Assert.True(next.Where((state, finger) => state != target[finger]).Count() >= 3);
            target = next;
        }
    }
}
