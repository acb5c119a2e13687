// The start: does Unity's part for the game. It builds the scenes that the scripts name, with the
// objects and inspector fields they use, runs the frames, reads one command a line from standard
// input (click NAME, key K ..., wait SECONDS) and prints what the screen would show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
    public static void Main() {
        Start();
        Console.WriteLine(Screen());
        string line;
        // Stops at the end of input or as soon as a script has quit the game, so no command is
        // read after a quit.
        while (!Application.hasQuit && (line = Console.ReadLine()) != null) {
            Console.WriteLine(Command(line));
        }
    }

    // Opens the game at its main menu.
    public static void Start() {
        // Scenes load by these names, matched without regard to case; loading any other name
        // throws.
        Engine.scenes["MainMenu"] = MainMenu;
        Engine.scenes["instructions"] = Instructions;
        Engine.scenes["main"] = Round;
        Engine.scenes["EndScene"] = EndScene;
        Engine.Load("MainMenu");
    }

    // Carries out one command and tells what the screen shows after it.
    public static string Command(string line) {
        // Runs of spaces give no empty words; an empty line has no first word and falls to the
        // unknown-command answer.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var keys = new List<KeyCode>();
        switch (words.FirstOrDefault()) {
            case "click" when words.Length == 2:
                var clicked = GameObject.Find(words[1]);
                if (clicked == null) {
                    return "no object " + words[1];
                }
                Engine.Frame(clicked);
                break;
            case "key":
                foreach (var word in words.Skip(1)) {
                    // A number or a comma list parses too, so IsDefined keeps only named keys;
                    // names match case.
                    if (!Enum.TryParse(word, out KeyCode key) || !Enum.IsDefined(key)) {
                        return "unknown key " + word;
                    }
                    keys.Add(key);
                }
                // A bare "key" still runs one frame, with nothing pressed.
                Engine.Frame(null, keys.ToArray());
                break;
            // Invariant culture, so "1.5" means one and a half whatever the machine's locale.
            case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                // The clock moves 1/64 s a frame and the loop stops only once past the end: wait 0
                // runs one frame, wait 1 runs 65, a negative wait none.
                for (float end = Time.time + seconds; Time.time <= end;) {
                    Engine.Frame();
                }
                break;
            default:
                return "unknown command: " + line;
        }
        return Screen();
    }

    // The scene, each active object that shows a sprite or stands on a sorting layer, the clock, the sounds played.
    public static string Screen() {
        var lines = new List<string> { "scene " + Engine.scene };
        foreach (var shown in Engine.objects.Where(o => o.activeInHierarchy)) {
            var renderer = shown.GetComponent<SpriteRenderer>();
            // Objects with no sprite on the Default layer stay off the list until a script gives
            // them art or a layer.
            if (renderer != null && (renderer.sprite != null || renderer.sortingLayerName != "Default")) {
                var parent = shown.transform.parent;
                lines.Add($"  {(parent == null ? "" : parent.gameObject.name + "/")}{shown.name}: {renderer.sprite?.name ?? "-"} on {renderer.sortingLayerName}");
            }
        }
        var background = GameObject.Find("BackgroundController")?.GetComponent<BackgroundController>();
        if (background != null) {
            // The hands' z falls as they turn, so it is negated to read as positive degrees.
            lines.Add($"  clock: big hand {-background.clockBigHand.transform.eulerAngles.z:0.##} degrees, small hand {-background.clockSmallHand.transform.eulerAngles.z:0.##} degrees");
        }
        lines.AddRange(AudioSource.played.Select(clip => "  sound " + clip.name));
        // Cleared after listing, so each screen names only the sounds played since the one before.
        AudioSource.played.Clear();
        if (Application.hasQuit) {
            lines.Add("the game quit");
        }
        return string.Join(Environment.NewLine, lines);
    }

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    // An object that shows something; the sprite stands for its art in the scene.
    static GameObject Shown(string name, GameObject parent = null, bool withArt = false) {
        var shown = new GameObject(name, parent);
        shown.AddComponent<SpriteRenderer>().sprite = withArt ? new Sprite { name = name } : null;
        return shown;
    }

    static void MainMenu() {
        Shown("PlayButton", null, true).AddComponent<PlayButton>();
        Shown("PlayIntimateButton", null, true).AddComponent<PlayIntimateButton>();
        Shown("QuitButton", null, true).AddComponent<QuitButton>();
    }

    static void Instructions() {
        Add<InstructionsController>("InstructionsController").instructions = Shown("instructions");
        Shown("StartButton", null, true).AddComponent<StartButton>();
        Shown("BackButton", null, true).AddComponent<BackButton>();
    }

    // The round: the hands before the board and the board before the score, so that a press shows in its own frame.
    static void Round() {
        Add<GameController>("GameController");
        var player1 = Add<HandController>("HandController");
        player1.isPlayer1 = true;
        player1.handObject = Hand("player1hand", "", "handbase_p1");
        Add<Player2Controller>("Player2Controller").handObject = Hand("player2hand", "", "handbase_p2");
        var board = Add<BoardHandController>("BoardHandController");
        board.gameObject.AddComponent<AudioSource>();
        board.eraseSound = new AudioClip { name = "erase" };
        board.parent = Hand("boardhand", "chalk", "handbasechalk");
        var score = Add<ScoreController>("ScoreController");
        score.gameObject.AddComponent<AudioSource>();
        score.scoreSound = new AudioClip { name = "score" };
        score.p1ScoreObject1 = Shown("p1ScoreObject1");
        score.p1ScoreObject2 = Shown("p1ScoreObject2");
        score.p2ScoreObject1 = Shown("p2ScoreObject1");
        score.p2ScoreObject2 = Shown("p2ScoreObject2");
        score.brianObject = Shown("Sam");
        score.davidObject = Shown("Kim");
        score.brianSayingsObject = Shown("SamSaying");
        var background = Add<BackgroundController>("BackgroundController");
        // The clock hands have no renderer, so they never list as pieces; Screen reports them by
        // angle instead.
        background.clockBigHand = new GameObject("clockBigHand", background.gameObject);
        background.clockSmallHand = new GameObject("clockSmallHand", background.gameObject);
    }

    // A hand: each finger's three pieces and the hand's base.
    static GameObject Hand(string name, string suffix, string handBase) {
        var hand = new GameObject(name);
        foreach (var finger in new[] { "thumb", "index", "middle", "ring", "pinky" }) {
            foreach (var pose in new[] { "open", "twist", "close" }) {
                Shown(finger + pose + suffix, hand);
            }
        }
        Shown(handBase, hand);
        return hand;
    }

    static void EndScene() {
        Add<EndScreenController>("EndScreenController").congratsObject = Shown("congrats");
    }
}
