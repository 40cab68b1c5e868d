using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Runs a round from start to end: starts the clock and the board, pays the power-ups, marks found
/// words, the blitz and rush time outs with their revives, the leaderboard run, the level end with
/// its saved results, and next, replay and quit.
/// </summary>
public class GamePlayController : MonoBehaviour {

	public static bool isExitEnable;
	public static int index;
	public static string boardName;

	public GameObject levelCompletePopUp;
	public GameObject letterPopUp;
	public GameObject gameOverPopUp;
	public GameObject addTimeBtns;
	public GameObject reviveWordBtns;
	public GameObject exitPopUp;

	public Text timeText;
	public Text bestTimeText;
	public Text chalkWonText;
	public Text rushText;

	private Board board;
	private Timer timer;
	private MainMenuScript mainMenu;
	private PopUpScript popUps;
	private Text[] labels;
	private Color wordColor;
	private int rushTimer;
	private int addedTime;

	// Same order as JourneyMenuScript.mainBtnLevel; the index is what "GetLetter" stores.
	string[] categories = { "Beginning", "Animals", "Sports", "TheOne", "Languages", "Mix", "Fruits", "House", "Numbers", "Trees", "Countries" };
	string[] modes = { "normal", "blitz", "shuffle", "rush" };

	void Awake() {
		board = GameObject.Find ("Board").GetComponent<Board> ();
		timer = gameObject.GetComponent<Timer> ();
		mainMenu = GameObject.Find ("MainMenuScript").GetComponent<MainMenuScript> ();
		popUps = GameObject.Find ("PopUpsScript").GetComponent<PopUpScript> ();
		wordColor = board.levelOneWords [0].color;
	}

	/// <summary>
	/// Board ignores touches while the back key's exit pop-up or the pause pop-up is open.
	/// </summary>
	void Update() {
		isExitEnable = popUps.exitPopUp.activeSelf || exitPopUp.activeSelf;
	}

	/// <summary>
	/// GAME_PLAY was just shown and Board.OnEnable may not have run yet, so the round starts on the
	/// next frame.
	/// </summary>
	void OnEnable() {
		StartCoroutine (startGame ());
	}

	IEnumerator startGame() {
		yield return null;
		levelCompletePopUp.SetActive (false);
		letterPopUp.SetActive (false);
		gameOverPopUp.SetActive (false);
		PlayerPrefs.SetString ("scene", "game");
		mainMenu.gameCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("totalCoins").ToString ();
		resetLabels ();
		addedTime = 0;
		timer.StartTimer ();
		board.statusOfGame (true);
		rushText.gameObject.SetActive (PlayerPrefs.GetInt ("type") == 3);
		if (PlayerPrefs.GetInt ("type") == 3) {
			startRush ();
		}

		if (PlayerPrefs.GetInt ("GameInstructions") == 0) {
			PlayerPrefs.SetInt ("GameInstructions", 1);
			popUps.gameInstructions ();
		}
		if (PlayerPrefs.GetString ("kindGame") == "journey" && PlayerPrefs.GetString ("category") == "Beginning") {
			if (PlayerPrefs.GetInt ("currentLevel") == 1) {
				popUps.showBlitzModePopUp ();
			} else if (PlayerPrefs.GetInt ("currentLevel") == 2) {
				popUps.showShuffleModePopUp ();
			} else if (PlayerPrefs.GetInt ("currentLevel") == 3) {
				popUps.showRushModePopUp ();
			}
		}
		if (PlayerPrefs.GetInt ("missingWord") == 1 && PlayerPrefs.GetInt ("missingIsDone") == 0) {
			PlayerPrefs.SetInt ("missingIsDone", 1);
			popUps.showMissingLetters ();
		}
		if (PlayerPrefs.GetString ("kindGame") == "leaderboard" && PlayerPrefs.GetInt ("infinitePopUpDone") == 0) {
			popUps.showLeaderboardGuide ();
		}
	}

	/// <summary>
	/// The word labels of this round's word group get back their colour; Board has already named
	/// and filled them.
	/// </summary>
	void resetLabels() {
		Text[][] sets = { board.levelOneWords, board.levelTwoWords, board.levelThreeWords, board.levelFourWords, board.levelFiveWords };
		labels = sets [PlayerPrefs.GetInt ("wordGroup")];
		for (int i = 0; i < labels.Length; i++) {
			labels [i].color = wordColor;
		}
	}

	Text getLabel(string word) {
		for (int i = 0; i < board.wordsToFind; i++) {
			if (labels [i].name == word.Trim ().ToUpper ()) {
				return labels [i];
			}
		}
		return null;
	}

	/// <summary>
	/// Every power-up costs 10 coins; without them nothing changes.
	/// </summary>
	public bool ExtensionPowerup(string kind) {
		return payCoins (10);
	}

	bool payCoins(int coins) {
		if (PlayerPrefs.GetInt ("totalCoins") < coins) {
			return false;
		}
		PlayerPrefs.SetInt ("totalCoins", PlayerPrefs.GetInt ("totalCoins") - coins);
		mainMenu.gameCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("totalCoins").ToString ();
		return true;
	}

	public void OnStopPowerup() {
		if (ExtensionPowerup ("stop")) {
			mainMenu.powerUpAwardFunction ("stop");
			mainMenu.wordHelperAwardFunction ();
			// The clock runs again 10 s after the last stop bought.
			timer.stopTimeFunction (true);
			CancelInvoke ("runClock");
			Invoke ("runClock", 10);
		}
	}

	void runClock() {
		timer.stopTimeFunction (false);
	}

	/// <summary>
	/// Called by Board inside its foreach over dictionary2: lists, the level end and a new board
	/// wait for the next frame.
	/// </summary>
	public void RemoveWord(string word, int countIndex) {
		getLabel (word).color = new Color32 (0, 170, 0, 255);
		mainMenu.soundEffectsFunction ("wordFound");
		mainMenu.wordDetectiveAwardFunction ();
		StartCoroutine (afterWord (word));
	}

	IEnumerator afterWord(string word) {
		yield return null;
		if (PlayerPrefs.GetString ("kindGame") == "leaderboard") {
			timer.addMoreTimeLeaderboard (10);
			mainMenu.showAddedSeconds (10);
			PlayerPrefs.SetInt ("leaderboardScore", PlayerPrefs.GetInt ("leaderboardScore") + 1);
			PlayerPrefs.SetInt ("leaderboardLevel", PlayerPrefs.GetInt ("leaderboardLevel") + 1);
			board.gameObject.SetActive (false);
			board.gameObject.SetActive (true);
			resetLabels ();
		} else {
			// Board leaves found words in dictionary2 in rush.
			if (PlayerPrefs.GetInt ("type") == 3) {
				board.dictionary2.Remove (word.Trim ());
			}
			if (board.wordsFound == board.wordsToFind) {
				levelEnd ();
			} else if (PlayerPrefs.GetInt ("type") == 3) {
				startRush ();
			}
		}
	}

	/// <summary>
	/// Rush: the first word still to find is coloured and gets timerLimit seconds.
	/// </summary>
	void startRush() {
		getLabel (board.dictionary2 [0]).color = new Color32 (252, 100, 100, 255);
		rushTimer = PlayerPrefs.GetInt ("timerLimit");
		rushText.text = rushTimer.ToString ();
		CancelInvoke ("rushTime");
		InvokeRepeating ("rushTime", 1, 1);
	}

	void rushTime() {
		if (timer.stopTime) {
			return;
		}
		rushTimer--;
		rushText.text = rushTimer.ToString ();
		if (rushTimer <= 0) {
			timedFinishedFunction ();
		}
	}

	/// <summary>
	/// Blitz clock at 0 (from Timer) or a rush word's countdown at 0.
	/// </summary>
	public void timedFinishedFunction() {
		board.statusOfGame (false);
		timer.StopTime ();
		CancelInvoke ("rushTime");
		if (PlayerPrefs.GetString ("kindGame") == "leaderboard") {
			GameObject.Find ("GameServices").GetComponent<LoginScript> ().OnReportScore (PlayerPrefs.GetInt ("leaderboardScore"));
			OnQuit ();
			return;
		}
		mainMenu.soundEffectsFunction ("gameOver");
		addTimeBtns.SetActive (PlayerPrefs.GetInt ("type") == 1);
		reviveWordBtns.SetActive (PlayerPrefs.GetInt ("type") == 3);
		gameOverPopUp.SetActive (true);
	}

	public void OnReviveCoins() {
		if (gameOverPopUp.activeSelf && payCoins (20)) {
			reviveGame ();
		}
	}

	public void OnReviveVideo() {
		GameObject.Find ("AdHandle").GetComponent<AdManagerScript> ().OnShowRewardAds ("revive");
	}

	public void reviveGame() {
		if (!gameOverPopUp.activeSelf) {
			return;
		}
		if (PlayerPrefs.GetInt ("type") == 1) {
			addedTime += 30;
			timer.OnAddTime (30);
			// OnAddTime leaves its flag up and a clock running; StartTimer takes the flag down
			// without refilling the time, so the next round starts full and one clock runs.
			timer.StartTimer ();
		} else {
			timer.ContinueTime ();
			OnResumeGame ();
		}
	}

	public void OnResumeGame() {
		gameOverPopUp.SetActive (false);
		board.statusOfGame (true);
		if (PlayerPrefs.GetInt ("type") == 3) {
			startRush ();
		}
	}

	/// <summary>
	/// Every word found in a journey or instant round: results saved, awards, certificates and the
	/// level-complete pop-up.
	/// </summary>
	void levelEnd() {
		board.statusOfGame (false);
		timer.StopTime ();
		CancelInvoke ("rushTime");
		// The seconds played as the clock showed them; in blitz the clock shows the seconds left.
		int elapsed = timer.GetRawCurrentTime ();
		if (PlayerPrefs.GetInt ("type") == 1) {
			elapsed = PlayerPrefs.GetInt ("timerLimit") + addedTime - elapsed;
		}
		string played = (elapsed / 60).ToString ("00") + ":" + (elapsed % 60).ToString ("00");
		PlayerPrefs.SetString ("gameTime", played);
		mainMenu.wordMasterAwardFunction ();
		mainMenu.nonStopAwardFunction (elapsed);
		if (elapsed <= 60) {
			mainMenu.speedyAwardFunction (modes [PlayerPrefs.GetInt ("type")]);
		}
		PlayerPrefs.SetInt ("totalChalk", PlayerPrefs.GetInt ("totalChalk") + 5);
		PlayerPrefs.SetInt ("completedCategory", 0);
		// Instant best times are kept per mode, size, words and difficulty (keys made by Database).
		string[] instantKeys = { "BTPlayInstant", "BTTimedInstant", "BTShuffleInstant", "BTQuickInstant" };
		string bestKey = instantKeys [PlayerPrefs.GetInt ("type")] + "S" + PlayerPrefs.GetInt ("size") + "W" + PlayerPrefs.GetInt ("words") + "D" + PlayerPrefs.GetInt ("difficulty");
		string cat = PlayerPrefs.GetString ("category");
		int level = PlayerPrefs.GetInt ("currentLevel");
		if (PlayerPrefs.GetString ("kindGame") == "journey") {
			bestKey = "BTJourney" + cat + level;
		}
		if (elapsed < PlayerPrefs.GetInt (bestKey)) {
			PlayerPrefs.SetInt (bestKey, elapsed);
		}
		int best = PlayerPrefs.GetInt (bestKey);

		if (PlayerPrefs.GetString ("kindGame") == "journey") {
			if (PlayerPrefs.GetInt ("Beaker" + cat + level) < 10) {
				PlayerPrefs.SetInt ("Beaker" + cat + level, PlayerPrefs.GetInt ("Beaker" + cat + level) + 1);
			}
			if (PlayerPrefs.GetString (cat + "Recorded" + level) != "true") {
				PlayerPrefs.SetString (cat + "Recorded" + level, "true");
				PlayerPrefs.SetInt (cat + "LevelFinished", PlayerPrefs.GetInt (cat + "LevelFinished") + 1);
				if (PlayerPrefs.GetInt (cat + "LevelFinished") == GameObject.Find ("MainMenuController").GetComponent<MainMenuBtns> ().totalNumLevels) {
					PlayerPrefs.SetInt ("completedCategory", 1);
					PlayerPrefs.SetInt ("GetLetter", System.Array.IndexOf (categories, cat));
					PlayerPrefs.SetInt ("totalLetters", PlayerPrefs.GetInt ("totalLetters") + 1);
					mainMenu.letterLoverAwardFunction ();
					letterPopUp.SetActive (true);
					if (cat == "Beginning") {
						popUps.showBeginningCompletePopUp ();
					}
				}
			}
		}

		timeText.text = played;
		bestTimeText.text = (best / 60).ToString ("00") + ":" + (best % 60).ToString ("00");
		chalkWonText.text = "+5";
		popUps.showCertificates ();
		levelCompletePopUp.SetActive (true);
	}

	/// <summary>
	/// Journey: the following level, or the level list after the category's last one. Instant: the
	/// same settings again, or new random ones when the round was random (currentLevel not 0).
	/// </summary>
	public void OnNext() {
		MainMenuBtns menuBtns = GameObject.Find ("MainMenuController").GetComponent<MainMenuBtns> ();
		// OnSetNextGame gives the Loader the English list; keep the one Loader.Start chose for the
		// language.
		Loader loader = GameObject.Find ("Loader").GetComponent<Loader> ();
		TextAsset file = loader.file;
		if (PlayerPrefs.GetString ("kindGame") == "journey") {
			if (PlayerPrefs.GetInt ("currentLevel") + 1 >= menuBtns.totalNumLevels) {
				OnQuit ();
				return;
			}
			menuBtns.OnSetNextGame (PlayerPrefs.GetInt ("currentLevel") + 1);
		} else {
			menuBtns.OnSetNextGame (PlayerPrefs.GetInt ("currentLevel"));
		}
		loader.file = file;
		restartGame ();
	}

	/// <summary>
	/// The settings of this round are still in place, so only the words and the board are made
	/// again.
	/// </summary>
	public void OnReplay() {
		restartGame ();
	}

	void restartGame() {
		GameObject.Find ("Loader").GetComponent<Loader> ().callStart ();
		board.gameObject.SetActive (false);
		board.gameObject.SetActive (true);
		StartCoroutine (startGame ());
	}

	/// <summary>
	/// Back to the menu with "scene" still "game", so the menu reopens the tab and level list.
	/// </summary>
	public void OnQuit() {
		isExitEnable = false;
		SceneManager.LoadScene (0);
	}

	public void OnExitGame() {
		Time.timeScale = 0;
		exitPopUp.SetActive (true);
	}

	public void OnCloseExit() {
		Time.timeScale = 1;
		exitPopUp.SetActive (false);
	}
}
