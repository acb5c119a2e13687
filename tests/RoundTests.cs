/*
 * Plays the main scene by reading, for each finger, which of its three pieces stands on a sorting
 * layer, then pressing keys until a player's hand copies the board. Pose, Board, Match and
 * CloseThumb all go through GameObject.Find and Program.Command, so every press runs whole engine
 * frames and state carries from one step to the next.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The round, played through the example's main scene: read the board's pieces, press the keys.
public class RoundTests {
    /// <summary>
    /// The order of poses gives the numbers Pose returns: open 0, twist 1, close 2.
    /// </summary>
    static readonly string[] fingers = { "thumb", "index", "middle", "ring", "pinky" }, poses = { "open", "twist", "close" };

    static string Round(string playButton) {
        Program.Start();
        Program.Command("click " + playButton);
        return Program.Command("key Return");
    }

    // Each finger's pose as shown: the one piece of it that stands on the layer.
    static int[] Pose(string hand, string layer = "MainHand", string suffix = "") {
        var pieces = GameObject.Find(hand).transform;
        // Single fails unless exactly one of a finger's three pieces is on the layer; a thumb
        // whose twist piece is on it gives 1.
        return fingers.Select(f => Array.IndexOf(poses, poses.Single(p => pieces.FindChild(f + p + suffix).GetComponent<SpriteRenderer>().sortingLayerName == layer))).ToArray();
    }

    static int[] Board() => Pose("boardhand", "BoardHand", "chalk");

    // Presses the hand's keys (thumb to pinky) until it shows the board's pose; the screen after the last press.
    static string Match(string hand, string keys) {
        var target = Board();
        string screen = null;
        // Presses cycle a finger open, twist, close, open, so two rounds bring any finger to an
        // open or twist board pose; the loop also stops once a win has left the main scene.
        for (int presses = 0; presses < 2 && Engine.scene == "main"; presses++) {
            var shown = Pose(hand);
            // Only fingers that differ are pressed, all in one command and so in one frame: shown
            // {2,0,1,0,0} against target {0,1,1,0,0} presses the first two keys.
            var down = Enumerable.Range(0, 5).Where(f => shown[f] != target[f]).Select(f => keys.Split(' ')[f]).ToList();
            if (down.Any()) {
                screen = Program.Command("key " + string.Join(" ", down));
            }
        }
        return screen;
    }

    // Closes the hand's thumb: a board pose has no closed finger, so that hand can't score.
    static void CloseThumb(string hand, string thumbKey) {
        // From open this presses twice, from twist once, and from closed not at all.
        for (int pose = Pose(hand)[0]; pose < 2; pose++) {
            Program.Command("key " + thumbKey);
        }
    }

    [Theory]
    [InlineData("PlayButton", "player1hand", "A W E R T", "player2hand")]
    [InlineData("PlayIntimateButton", "player1hand", "X D T Y N", "player2hand")]
    [InlineData("PlayButton", "player2hand", "B H J K L", "player1hand")]
    [InlineData("PlayIntimateButton", "player2hand", "V G U I L", "player1hand")]
    public void EachPlayersKeysTurnOnlyTheirOwnFingers(string playButton, string hand, string keys, string otherHand) {
        Round(playButton);
        // The thumb gets one press, the index two and the other fingers three each, giving twist,
        // close and back to open.
        Program.Command("key " + keys);
        Program.Command("key " + keys.Substring(2));
        Program.Command("key " + keys.Substring(4));
        Assert.Equal(new[] { 1, 2, 0, 0, 0 }, Pose(hand));
        Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Pose(otherHand));
    }

    [Fact]
    public void BoardShowsAnOpenOrCrossedPoseAndANewOneDifferentInThreeFingersOrMore() {
        // The board's base shows no sprite, written -, on the BoardHand layer.
        Assert.Contains("boardhand/handbasechalk: - on BoardHand", Round("PlayButton"));
        var target = Board();
        Match("player1hand", "A W E R T");
        var next = Board();
        Assert.All(target.Concat(next), pose => Assert.InRange(pose, 0, 1));
        Assert.True(target.Where((pose, finger) => pose != next[finger]).Count() >= 3);
    }

    [Fact]
    public void AMatchingHandScoresForItsPlayerAndAllIsBackTwoSecondsLater() {
        Round("PlayButton");
        // With player 1's thumb closed, only player 2's hand can match.
        CloseThumb("player1hand", "A");
        var screen = Match("player2hand", "B H J K L");
        Assert.Contains("p2ScoreObject1: scores_1 on Default", screen);
        Assert.DoesNotContain("p1ScoreObject", screen);
        Assert.Contains("Sam: samthumbsup", screen);
        Assert.Contains("Kim: kimthumbsup", screen);
        Assert.Contains("SamSaying: sams_sayings_", screen);
        Assert.Contains("sound erase", screen);
        Assert.Contains("sound score", screen);
        // Each frame is 1/64 s, so wait 2 runs 129 frames before Time.time passes the end.
        screen = Program.Command("wait 2");
        Assert.Contains("Sam: samnew", screen);
        Assert.Contains("Kim: kim on", screen);
        Assert.DoesNotContain("SamSaying", screen);
    }

    [Theory]
    [InlineData("PlayIntimateButton", "player1hand", "X D T Y N", "player2hand", "V", "p1")]
    [InlineData("PlayButton", "player2hand", "B H J K L", "player1hand", "A", "p2")]
    public void FirstToTenWinsWithTheirWinnerPicture(string playButton, string hand, string keys, string otherHand, string otherThumb, string player) {
        Round(playButton);
        CloseThumb(otherHand, otherThumb);
        // Nine matches reach a score of nine; the tenth, in the last assertion, wins and loads the
        // end scene.
        for (int score = 1; score < 10; score++) {
            Match(hand, keys);
        }
        // wait 0 runs exactly one frame, since the loop's test is true at the start.
        var screen = Program.Command("wait 0");
        Assert.Contains(player + "ScoreObject1: scores_5", screen);
        Assert.Contains(player + "ScoreObject2: scores_4", screen);
        Assert.Contains("scene EndScene" + Environment.NewLine + "  congrats: winner" + player, Match(hand, keys));
    }

    [Fact]
    public void ClockHandsTurnAtTheSpeedThePointsScoredGive() {
        Round("PlayButton");
        // The rates checked are 6 and 30 degrees a second at the start, and 12 and 60 after ten
        // points, five each.
        AssertClockTurns(6, 30);
        CloseThumb("player1hand", "A");
        for (int score = 0; score < 5; score++) {
            Match("player2hand", "B H J K L");
        }
        CloseThumb("player2hand", "B");
        for (int score = 0; score < 5; score++) {
            Match("player1hand", "A W E R T");
        }
        AssertClockTurns(12, 60);
    }

    // Degrees a second that the clock's hands turn over a second of play.
    static void AssertClockTurns(float big, float small) {
        var clock = GameObject.Find("BackgroundController").GetComponent<BackgroundController>();
        float time = Time.time, bigAngle = clock.clockBigHand.transform.eulerAngles.z, smallAngle = clock.clockSmallHand.transform.eulerAngles.z;
        Program.Command("wait 1");
        // The hands turn with falling z, so the earlier angle minus the later is positive; wait 1
        // runs 65 frames, 1.015625 s, so the expected big-hand turn at 6 degrees a second is
        // 6.09375, checked to three decimals.
        Assert.Equal(big * (Time.time - time), bigAngle - clock.clockBigHand.transform.eulerAngles.z, 3);
        Assert.Equal(small * (Time.time - time), smallAngle - clock.clockSmallHand.transform.eulerAngles.z, 3);
    }
}
