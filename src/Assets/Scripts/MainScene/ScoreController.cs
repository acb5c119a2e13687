/*
 * Tracks both scores as statics and shows them with two sprite slots per player. It also plays a
 * short reaction after each point. BoardHandController calls addScore, which only updates numbers
 * and sets hasJustScored. The next Update redraws the digits, plays the score sound, shows a
 * random saying and thumbs-up sprites for two seconds, and loads EndScene once a player reaches
 * 10.
 */
using UnityEngine;

public class ScoreController : MonoBehaviour {
	public static int player1Score, player2Score;
    /// <summary>
    /// Time at which the reaction sprites revert. It starts at 0, so the idle sprites are set from
    /// the first frame.
    /// </summary>
    float lastScoredTime;

	public GameObject p1ScoreObject1, p1ScoreObject2;
	public GameObject p2ScoreObject1, p2ScoreObject2;

	public GameObject brianObject, davidObject;
    public GameObject brianSayingsObject;

    public Sprite[] briansSayings;

    public AudioClip scoreSound;
    private AudioSource soundSource;

	/// <summary>
	/// Sprites are indexed by score, so index 0 is used only for scores 0 and 5 and is never drawn
	/// for 0.
	/// </summary>
	public static Sprite[] scoreSpritesheet;
    /// <summary>
    /// Set by the static addScore and consumed by Update on the next frame, so scoring work runs on
    /// the main loop.
    /// </summary>
    public static bool hasJustScored = false;

	void Start () {
        // Statics outlive scene loads, so a replay must start from zero here.
        player1Score = 0;
		player2Score = 0;
        hasJustScored = false;

		scoreSpritesheet = Resources.LoadAll<Sprite>("score/scores");
        briansSayings = Resources.LoadAll<Sprite>("background/sams_sayings");
        soundSource = GetComponent<AudioSource>();

        brianSayingsObject.SetActive(false);
	}
    
    public static void addScore(string player) {
        if (player == "p1") {
			player1Score ++;
			// Only the exact value 10 sets the winner, and Update uses the same value to end the
			// round.
			if (player1Score == 10) {
				GameController.winner = "p1";
			}
		} else {
			player2Score ++;
			if (player2Score == 10) {
				GameController.winner = "p2";
			}
		}
        hasJustScored = true;
    }
    
	void Update () {
		if (hasJustScored) {
            // LoadScene finishes on a later frame, so the rest of this block still runs once.
            if (player1Score == 10 || player2Score == 10) {
				UnityEngine.SceneManagement.SceneManager.LoadScene("EndScene");
			}
            // Reactions last two seconds after the latest point; a new point restarts the window.
            lastScoredTime = Time.time + 2;
            if (player1Score > 0) {
                // Scores 1 to 5 fill the first slot. From 6 the second slot takes over and the
                // first keeps the sprite for 5.
                if (player1Score < 6) {
                    p1ScoreObject1.GetComponent<SpriteRenderer>().sprite = scoreSpritesheet[player1Score];
                } else {
                    // For example, a score of 7 shows scoreSpritesheet[2] in the second slot, and
                    // 10 shows index 5.
                    p1ScoreObject2.GetComponent<SpriteRenderer>().sprite = scoreSpritesheet[player1Score-5];
                }
            }
            if (player2Score > 0) {
                if (player2Score < 6) {
                    p2ScoreObject1.GetComponent<SpriteRenderer>().sprite = scoreSpritesheet[player2Score];
                } else {
                    p2ScoreObject2.GetComponent<SpriteRenderer>().sprite = scoreSpritesheet[player2Score-5];
                }
            }
            hasJustScored = false;
            soundSource.PlayOneShot(scoreSound, 0.9F);
            brianSayingsObject.SetActive(true);
            // Random.Range with ints excludes 6, so indices 0 to 5 are possible.
            brianSayingsObject.GetComponent<SpriteRenderer>().sprite = briansSayings[Random.Range(0, 6)];
            brianObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("background/samthumbsup");
			davidObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("kimthumbsup");
		}
        // After the window this runs every frame, reloading the idle sprites and hiding the
        // saying.
        if (Time.time > lastScoredTime) {
            brianObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("background/samnew");
			davidObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("kim");
            brianSayingsObject.SetActive(false);
		}
	}
}
