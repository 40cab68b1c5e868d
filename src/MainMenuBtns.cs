/*
 * Holds per-category level tables and turns a chosen level into game settings. Each level's
 * settings are written to PlayerPrefs: grid, type, missingWord, timerLimit, journeyDirection,
 * characters, wordCount and wordGroup. It also points the Loader at a word file and updates the
 * menu's type and kind sprites. Play runs that setup once per press guard, then starts a coroutine
 * that waits for Loader.loaded before swapping the main menu panel for the gameplay panel.
 * OnSetNextGame repeats the setup for another level without touching panels. Instant games map
 * size and word indices to a square grid, and leaderboard games use a fixed 6x6 blitz board.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Level settings live in parallel arrays per category: the same index across a category's
/// TypeGame, Row, Col, Words, TimeLimit and Direction arrays describes one level.
/// </summary>
public class MainMenuBtns : MonoBehaviour
{

	/// <summary>
	/// Grid rows for the level being set up; filled from a category table, setupInstantGame, or
	/// fixed at 6 for leaderboard.
	/// </summary>
	public int row;
	public int col;
	/// <summary>
	/// Number of words to place; besides being stored as "wordCount", it selects which
	/// wordVariables object is shown and the "wordGroup" value.
	/// </summary>
	public int wordCount;
	/// <summary>
	/// Size index 0 to 4 that setupInstantGame turns into an 8, 10, 12, 14 or 16 cell square.
	/// </summary>
	public int gridSize;
	/// <summary>
	/// Must hold at least five objects, because GetTheValues switches indices 0 to 4 off and then
	/// turns at most one back on by word-count band.
	/// </summary>
	public GameObject[] wordVariables;
	/// <summary>
	/// Indexed by the stored "type" (0 normal, 1 blitz, 2 shuffle, 3 rush) and by 4 for
	/// leaderboard, so it needs at least five sprites.
	/// </summary>
	public Sprite[] typeGameImg;
	/// <summary>
	/// Index 0 is shown for journey, 1 for instant and 2 for leaderboard games.
	/// </summary>
	public Sprite[] kindGameImg;
	/// <summary>
	/// One word file per journey category in the order of the GetTheValues branches (0 Beginning
	/// through 10 Countries); instant games reuse index 5, the same file as Mix.
	/// </summary>
	public List<TextAsset> files;
	/// <summary>
	/// Set by the first Play and cleared only in Start, so later Play calls skip the level setup
	/// but still start LoadGamePlay.
	/// </summary>
	public bool playPressed;
	public GameObject typeGameObject;
	public GameObject typeGameObject2;
	public GameObject kindGame;
	int randomSize;
	int randomWords;
	int randomDifficulty;
	int randomType;
	/// <summary>
	/// Reset to 0 by Play and OnSetNextGame and set to the category's level count only in journey
	/// mode, so it stays 0 for instant and leaderboard games.
	/// </summary>
	public int totalNumLevels;
	/// <summary>
	/// Records the level index last passed to Play or OnSetNextGame.
	/// </summary>
	public int NumLevelsPlayed;
	private AsyncOperation async;
	public Animator MainMenuAnim;
	/// <summary>
	/// LoadGamePlay hides MAIN_MENU and shows GAME_PLAY once the Loader reports it has loaded.
	/// </summary>
	public GameObject GAME_PLAY,MAIN_MENU;

	/// <summary>
	/// A type ending in "-" makes getTypeOfGame store missingWord 1. A time limit of 0 appears on
	/// the normal and shuffle levels. Direction strings are stored unchanged under
	/// "journeyDirection".
	/// </summary>
	string[] beginningTypeGame = { "normal", "blitz", "shuffle", "rush" };
	int[] beginningRow = { 6, 6, 6, 6 };
	int[] beginningCol = { 6, 6, 6, 6 };
	int[] beginningWords = { 4, 4, 4, 4 };
	int[] beginningTimeLimit = { 0, 300, 0, 180 };
	string[] beginningDirection = { "hv", "hv", "hv", "hv" };

	/// <summary>
	/// Ten Animals levels; for example, index 1 is a 6x7 blitz board with 5 words and a 180 second
	/// limit.
	/// </summary>
	string[] animalsTypeGame = { "normal", "blitz", "shuffle", "blitz", "shuffle", "normal", "normal", "shuffle", "shuffle", "normal" };
	int[] animalsRow = { 6, 6, 6, 7, 7, 7, 7, 7, 8, 8 };
	int[] animalsCol = { 6, 7, 6, 7, 6, 7, 7, 8, 7, 8 };
	int[] animalsWords = { 4, 5, 4, 6, 6, 5, 6, 6, 5, 6 };
	int[] animalsTimeLimit = { 0, 180, 0, 180, 0, 0, 0, 0, 0, 0 };
	string[] animalsDirection = { "hv", "hv", "hvd", "hv", "hvd", "hvd", "hvd", "hvd", "hvd", "hv" };

	/// <summary>
	/// Index 3 is "normal-", a normal game stored with missingWord 1.
	/// </summary>
	string[] sportsTypeGame = { "blitz", "shuffle", "blitz", "normal-", "shuffle", "normal", "blitz", "rush", "blitz", "normal" };
	int[] sportsRow = { 6, 7, 7, 8, 9, 9, 8, 7, 8, 9 };
	int[] sportsCol = { 6, 7, 8, 9, 9, 8, 8, 7, 9, 9 };
	int[] sportsWords = { 7, 6, 6, 7, 7, 6, 8, 6, 7, 8 };
	int[] sportsTimeLimit = { 165, 0, 165, 0, 0, 0, 165, 120, 165, 0 };
	string[] sportsDirection = { "hvrhrv", "all", "all", "all", "all", "all", "all", "all", "all", "all" };

	string[] theOneTypeGame = { "normal", "shuffle", "blitz", "normal", "blitz", "shuffle", "rush", "normal", "shuffle", "normal" };
	int[] theOneRow = { 6, 6, 7, 7, 6, 8, 7, 7, 8, 9 };
	int[] theOneCol = { 6, 6, 7, 7, 7, 8, 7, 8, 9, 9 };
	int[] theOneWords = { 4, 6, 6, 7, 5, 6, 8, 8, 7, 7 };
	int[] theOneTimeLimit = { 0, 0, 180, 0, 180, 0, 90, 0, 0, 0 };
	string[] theOneDirection = { "hv", "hvd", "hv", "hvd", "hv", "hvd", "hvd", "all", "all", "all" };

	/// <summary>
	/// Fifteen levels; totalNumLevels comes from this array's length, so the other Languages arrays
	/// must stay the same length.
	/// </summary>
	string[] languagesTypeGame = { "blitz", "rush", "shuffle", "rush-", "blitz", "shuffle", "blitz", "normal", "blitz", "rush", "normal-", "shuffle", "shuffle", "blitz", "rush" };
	int[] languagesRow = { 6, 6, 8, 6, 8, 7, 7, 7, 8, 6, 8, 7, 10, 9, 10 };
	int[] languagesCol = { 6, 7, 8, 6, 8, 7, 7, 8, 9, 6, 8, 7, 10, 9, 10 };
	int[] languagesWords = { 4, 5, 8, 6, 6, 7, 8, 8, 7, 4, 6, 6, 6, 10, 8 };
	int[] languagesTimeLimit = { 135, 60, 0, 60, 135, 0, 135, 0, 135, 60, 0, 0, 0, 135, 60 };
	string[] languagesDirection = { "all", "all", "hv", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all" };

	string[] mixTypeGame = { "rush", "blitz", "shuffle-", "rush", "blitz", "shuffle", "normal", "blitz", "rush", "blitz", "normal", "shuffle", "shuffle", "blitz", "rush" };
	int[] mixRow = { 6, 6, 8, 6, 8, 7, 7, 7, 6, 8, 8, 10, 7, 11, 12 };
	int[] mixCol = { 7, 6, 8, 6, 8, 7, 8, 7, 6, 9, 8, 10, 7, 11, 12 };
	int[] mixWords = { 5, 4, 8, 6, 6, 7, 8, 8, 4, 7, 6, 6, 6, 8, 8 };
	int[] mixTimeLimit = { 40, 120, 0, 40, 120, 0, 0, 120, 40, 120, 0, 0, 0, 120, 60 };
	string[] mixDirection = { "all", "hvrhrv", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all" };

	/// <summary>
	/// Twenty Fruits levels, all with the "all" direction string.
	/// </summary>
	string[] fruitsTypeGame = { "rush", "normal", "rush", "blitz-", "normal", "blitz", "shuffle", "rush-", "shuffle", "normal", "shuffle", "rush", "blitz-", "normal-", "rush", "blitz", "shuffle", "rush", "normal", "normal-" };
	int[] fruitsRow = { 7, 9, 10, 11, 6, 11, 6, 10, 9, 6, 6, 11, 6, 10, 9, 12, 13, 8, 11, 12 };
	int[] fruitsCol = { 7, 9, 10, 11, 7, 11, 6, 10, 9, 6, 7, 11, 6, 10, 9, 12, 13, 8, 11, 12 };
	int[] fruitsWords = { 6, 8, 8, 7, 5, 7, 4, 8, 9, 6, 5, 7, 6, 10, 7, 6, 8, 8, 10, 10 };
	int[] fruitsTimeLimit = { 50, 0, 50, 120, 0, 120, 0, 50, 0, 0, 0, 50, 120, 0, 50, 120, 0, 50, 0, 0 };
	string[] fruitsDirection = { "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all" };

	string[] houseTypeGame = { "blitz", "normal", "rush", "shuffle", "blitz", "rush-", "normal", "rush", "blitz", "shuffle", "rush-", "shuffle", "normal", "rush", "shuffle", "blitz-", "shuffle", "shuffle", "blitz", "normal" };
	int[] houseRow = { 10, 9, 10, 10, 11, 12, 7, 11, 9, 12, 7, 11, 10, 8, 12, 10, 13, 12, 13, 14 };
	int[] houseCol = { 10, 9, 10, 10, 11, 12, 7, 10, 9, 12, 7, 11, 10, 8, 12, 10, 13, 12, 13, 14 };
	int[] houseWords = { 10, 9, 6, 7, 10, 12, 6, 10, 7, 8, 7, 12, 12, 6, 10, 8, 9, 10, 10, 12 };
	int[] houseTimeLimit = { 180, 0, 40, 0, 105, 40, 0, 40, 145, 0, 40, 0, 0, 40, 0, 105, 0, 0, 105, 0 };
	string[] houseDirection = { "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all" };

	string[] numbersTypeGame = { "shuffle", "rush", "blitz", "normal", "shuffle", "shuffle", "normal", "rush", "rush", "blitz", "normal", "rush", "shuffle", "rush", "blitz" };
	int[] numbersRow = { 6, 6, 7, 9, 7, 9, 9, 7, 9, 10, 8, 9, 9, 10, 11 };
	int[] numbersCol = { 6, 7, 8, 9, 7, 9, 10, 7, 8, 10, 8, 10, 9, 10, 11 };
	int[] numbersWords = { 4, 6, 8, 6, 8, 10, 6, 6, 8, 8, 8, 10, 8, 10, 12 };
	int[] numbersTimeLimit = { 0, 60, 180, 0, 0, 0, 0, 60, 60, 180, 0, 60, 0, 60, 240 };
	string[] numbersDirection = { "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all" };

	string[] treesTypeGame = { "shuffle-", "blitz", "normal", "rush-", "shuffle", "blitz", "rush", "rush", "blitz", "normal", "rush", "normal", "normal", "shuffle", "shuffle", "rush", "normal", "normal-", "blitz", "shuffle" };
	int[] treesRow = { 10, 9, 12, 7, 11, 14, 13, 7, 10, 11, 14, 10, 13, 12, 10, 16, 12, 9, 15, 16 };
	int[] treesCol = { 10, 9, 12, 7, 11, 14, 13, 7, 10, 11, 14, 10, 13, 12, 10, 16, 12, 9, 15, 16 };
	int[] treesWords = { 8, 9, 14, 7, 10, 10, 7, 8, 10, 7, 8, 8, 12, 6, 12, 10, 8, 10, 14, 14 };
	int[] treesTimeLimit = { 0, 90, 0, 30, 0, 105, 30, 30, 105, 0, 30, 0, 0, 0, 0, 30, 0, 0, 180, 0 };
	string[] treesDirection = { "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all" };

	string[] countriesTypeGame = { "rush-", "rush", "normal", "shuffle", "blitz", "rush-", "blitz", "normal", "shuffle-", "shuffle", "rush", "normal", "blitz-", "shuffle", "rush", "shuffle", "blitz", "blitz", "normal", "rush" };
	/// <summary>
	/// Rows and columns may differ: Countries level 0 is 7 rows by 8 columns, stored as grid "7x8",
	/// and level 14 is "8x9".
	/// </summary>
	int[] countriesRow = { 7, 15, 12, 16, 13, 9, 14, 15, 9, 10, 10, 11, 12, 13, 8, 11, 14, 12, 13, 16 };
	int[] countriesCol = { 8, 15, 12, 16, 13, 9, 14, 15, 9, 10, 10, 11, 12, 13, 9, 11, 14, 12, 13, 16 };
	int[] countriesWords = { 8, 10, 6, 10, 12, 9, 12, 14, 10, 10, 12, 12, 8, 10, 7, 7, 8, 14, 7, 14 };
	int[] countriesTimeLimit = { 20, 20, 0, 0, 120, 20, 120, 0, 0, 0, 20, 0, 75, 0, 20, 0, 75, 120, 0, 20 };
	string[] countriesDirection = { "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all", "all" };

	// Use this for initialization
	void Start()
	{
		// WaitForSeconds in LoadGamePlay runs on scaled time, so with a time scale of 0 its
		// polling would never advance; this sets the scale back to 1.
		Time.timeScale = 1.0f;
		playPressed = false;
	}
	/// <summary>
	/// Configures a level and opens gameplay. Example: with kindGame "journey" and category
	/// "Animals", Play(3) gives a 7x7 blitz board with 6 words, a 180 second limit and wordGroup 0.
	/// </summary>
	public void Play(int getLevel)
	{
		totalNumLevels = 0;
		// These static GamePlayController values are reset before every setup, including repeated
		// presses that skip the guarded block.
		GamePlayController.index = 0;
		GamePlayController.boardName = "GamePlay";
		// Only the first press does the sound, Loader, level setup and PlayerPrefs writes. A later
		// press goes straight to starting another LoadGamePlay.
		if (!playPressed)
		{
			playPressed = true;
			GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().playClick();
			// The game manager's level counter restarts at 1 each time a level is launched from
			// this menu.
			Game_Manager.instance.currentLvl = 1;
			// Enables the Loader here; GetTheValues assigns its word file in the same call for
			// journey and instant games.
			GameObject.Find("Loader").GetComponent<Loader>().enabled = true;
			GetTheValues(getLevel);
			// The chosen index is kept in PlayerPrefs as "currentLevel" next to the settings
			// GetTheValues wrote.
			PlayerPrefs.SetInt("currentLevel", getLevel);
			NumLevelsPlayed = getLevel;
		}
		
		// Runs whether or not the guard passed, so every Play call starts its own wait for the
		// Loader.
		StartCoroutine (LoadGamePlay ());
		
	}

	/// <summary>
	/// Reconfigures settings for level number the same way Play does, with no press guard, click
	/// sound, Loader enabling, level counter reset or panel switch.
	/// </summary>
	public void OnSetNextGame(int number)
	{
		totalNumLevels = 0;
		GamePlayController.index = 0;
		GamePlayController.boardName = "GamePlay";
		GetTheValues(number);

		PlayerPrefs.SetInt("currentLevel", number);
		NumLevelsPlayed = number;
	}



	/// <summary>
	/// Builds all settings for getLevel from the stored "kindGame" and "category". In journey mode
	/// getLevel indexes the category arrays, so it must be below that category's level count or an
	/// index exception is thrown. An unknown category writes nothing there, leaving row, col and
	/// wordCount from the previous call.
	/// </summary>
	public void GetTheValues(int getLevel)
	{
			
		// gridSize is read here and used later by setupInstantGame; the random instant branch sets
		// it again with the size it draws.
		gridSize = PlayerPrefs.GetInt ("size"); // get the grid size (0 - small , 1 - medium, 2 - large, 3 - xlarge, 4 - xxlarge);
		// All five word objects are switched off first so that at most one is active after the
		// word-count banding below.
		wordVariables[0].SetActive (false);
		wordVariables[1].SetActive (false);
		wordVariables[2].SetActive (false);
		wordVariables[3].SetActive (false);
		wordVariables[4].SetActive (false);

		// Each journey branch sets the Loader file, grid string, row, col, word count, type,
		// direction, timer, level count and character set for one category.
		if (PlayerPrefs.GetString("kindGame") == "journey")
		{

			if (PlayerPrefs.GetString ("category") == "Beginning") {

				GameObject.Find("Loader").GetComponent<Loader>().file = files[0];
				PlayerPrefs.SetString("grid", beginningRow[getLevel] + "x" + beginningCol[getLevel]);
				row = beginningRow[getLevel];
				col = beginningCol[getLevel];
				wordCount = beginningWords[getLevel];
				getTypeOfGame(beginningTypeGame[getLevel]);
				PlayerPrefs.SetString("journeyDirection", beginningDirection[getLevel]);
				PlayerPrefs.SetInt("timerLimit", beginningTimeLimit[getLevel]);
				totalNumLevels = beginningTypeGame.Length;
				PlayerPrefs.SetString("characters", "alpha");
			
			} else if (PlayerPrefs.GetString ("category") == "Animals") {
				
				GameObject.Find("Loader").GetComponent<Loader>().file = files[1];
				PlayerPrefs.SetString("grid", animalsRow[getLevel] + "x" + animalsCol[getLevel]);
				row = animalsRow[getLevel];
				col = animalsCol[getLevel];
				wordCount = animalsWords[getLevel];
				getTypeOfGame(animalsTypeGame[getLevel]);
				PlayerPrefs.SetString("journeyDirection", animalsDirection[getLevel]);
				PlayerPrefs.SetInt("timerLimit", animalsTimeLimit[getLevel]);
				totalNumLevels = animalsTypeGame.Length;
				PlayerPrefs.SetString("characters", "alpha");

			} else if (PlayerPrefs.GetString ("category") == "Sports") {
				
				GameObject.Find("Loader").GetComponent<Loader>().file = files[2];
				PlayerPrefs.SetString("grid", sportsRow[getLevel] + "x" + sportsCol[getLevel]);
				row = sportsRow[getLevel];
				col = sportsCol[getLevel];
				wordCount = sportsWords[getLevel];
				getTypeOfGame(sportsTypeGame[getLevel]);
				PlayerPrefs.SetString("journeyDirection", sportsDirection[getLevel]);
				totalNumLevels = sportsTypeGame.Length;
				PlayerPrefs.SetInt("timerLimit", sportsTimeLimit[getLevel]);
				PlayerPrefs.SetString("characters", "alpha");

			} else if (PlayerPrefs.GetString ("category") == "TheOne") {
				
				GameObject.Find("Loader").GetComponent<Loader>().file = files[3];
				PlayerPrefs.SetString("grid", theOneRow[getLevel] + "x" + theOneCol[getLevel]);
				row = theOneRow[getLevel];
				col = theOneCol[getLevel];
				wordCount = theOneWords[getLevel];
				getTypeOfGame(theOneTypeGame[getLevel]);
				PlayerPrefs.SetString("journeyDirection", theOneDirection[getLevel]);
				totalNumLevels = theOneTypeGame.Length;
				PlayerPrefs.SetInt("timerLimit", theOneTimeLimit[getLevel]);
				// TheOne and Numbers store "numeric" as the character set; every other category
				// stores "alpha".
				PlayerPrefs.SetString("characters", "numeric");

			} else if (PlayerPrefs.GetString ("category") == "Languages") {
				
				GameObject.Find("Loader").GetComponent<Loader>().file = files[4];
				PlayerPrefs.SetString("grid", languagesRow[getLevel] + "x" + languagesCol[getLevel]);
				row = languagesRow[getLevel];
				col = languagesCol[getLevel];
				wordCount = languagesWords[getLevel];
				getTypeOfGame(languagesTypeGame[getLevel]);
				PlayerPrefs.SetString("journeyDirection", languagesDirection[getLevel]);
				totalNumLevels = languagesTypeGame.Length;
				PlayerPrefs.SetInt("timerLimit", languagesTimeLimit[getLevel]);
				PlayerPrefs.SetString("characters", "alpha");

			} else if (PlayerPrefs.GetString ("category") == "Mix") {
				
				GameObject.Find("Loader").GetComponent<Loader>().file = files[5];
				PlayerPrefs.SetString("grid", mixRow[getLevel] + "x" + mixCol[getLevel]);
				row = mixRow[getLevel];
				col = mixCol[getLevel];
				wordCount = mixWords[getLevel];
				getTypeOfGame(mixTypeGame[getLevel]);
				PlayerPrefs.SetString("journeyDirection", mixDirection[getLevel]);
				totalNumLevels = mixTypeGame.Length;
				PlayerPrefs.SetInt("timerLimit", mixTimeLimit[getLevel]);
				PlayerPrefs.SetString("characters", "alpha");

			}  else if (PlayerPrefs.GetString ("category") == "Fruits") {
				
				GameObject.Find("Loader").GetComponent<Loader>().file = files[6];
				PlayerPrefs.SetString("grid", fruitsRow[getLevel] + "x" + fruitsCol[getLevel]);
				row = fruitsRow[getLevel];
				col = fruitsCol[getLevel];
				wordCount = fruitsWords[getLevel];
				getTypeOfGame(fruitsTypeGame[getLevel]);
				PlayerPrefs.SetString("journeyDirection", fruitsDirection[getLevel]);
				totalNumLevels = fruitsTypeGame.Length;
				PlayerPrefs.SetInt("timerLimit", fruitsTimeLimit[getLevel]);
				PlayerPrefs.SetString("characters", "alpha");

			}  else if (PlayerPrefs.GetString ("category") == "House") {
				
				GameObject.Find("Loader").GetComponent<Loader>().file = files[7];
				PlayerPrefs.SetString("grid", houseRow[getLevel] + "x" + houseCol[getLevel]);
				row = houseRow[getLevel];
				col = houseCol[getLevel];
				wordCount = houseWords[getLevel];
				getTypeOfGame(houseTypeGame[getLevel]);
				PlayerPrefs.SetString("journeyDirection", houseDirection[getLevel]);
				totalNumLevels = houseTypeGame.Length;
				PlayerPrefs.SetInt("timerLimit", houseTimeLimit[getLevel]);
				PlayerPrefs.SetString("characters", "alpha");

			}  else if (PlayerPrefs.GetString ("category") == "Numbers") {
				
				GameObject.Find("Loader").GetComponent<Loader>().file = files[8];
				PlayerPrefs.SetString("grid", numbersRow[getLevel] + "x" + numbersCol[getLevel]);
				row = numbersRow[getLevel];
				col = numbersCol[getLevel];
				wordCount = numbersWords[getLevel];
				getTypeOfGame(numbersTypeGame[getLevel]);
				PlayerPrefs.SetString("journeyDirection", numbersDirection[getLevel]);
				totalNumLevels = numbersTypeGame.Length;
				PlayerPrefs.SetInt("timerLimit", numbersTimeLimit[getLevel]);
				PlayerPrefs.SetString("characters", "numeric");

			}  else if (PlayerPrefs.GetString ("category") == "Trees") {
				
				GameObject.Find("Loader").GetComponent<Loader>().file = files[9];
				PlayerPrefs.SetString("grid", treesRow[getLevel] + "x" + treesCol[getLevel]);
				row = treesRow[getLevel];
				col = treesCol[getLevel];
				wordCount = treesWords[getLevel];
				getTypeOfGame(treesTypeGame[getLevel]);
				PlayerPrefs.SetString("journeyDirection", treesDirection[getLevel]);
				totalNumLevels = treesTypeGame.Length;
				PlayerPrefs.SetInt("timerLimit", treesTimeLimit[getLevel]);
				PlayerPrefs.SetString("characters", "alpha");

			}  else if (PlayerPrefs.GetString ("category") == "Countries") {
				
				GameObject.Find("Loader").GetComponent<Loader>().file = files[10];
				PlayerPrefs.SetString("grid", countriesRow[getLevel] + "x" + countriesCol[getLevel]);
				row = countriesRow[getLevel];
				col = countriesCol[getLevel];
				wordCount = countriesWords[getLevel];
				getTypeOfGame(countriesTypeGame[getLevel]);
				PlayerPrefs.SetString("journeyDirection", countriesDirection[getLevel]);
				totalNumLevels = countriesTypeGame.Length;
				PlayerPrefs.SetInt("timerLimit", countriesTimeLimit[getLevel]);
				PlayerPrefs.SetString("characters", "alpha");

			}

			print ("row " + row + " column " + col);

		} else if (PlayerPrefs.GetString("kindGame") == "instant") {
			
			// Instant games always take their words from files[5].
			PlayerPrefs.SetString("lastSceneFromGame", "instant");

			GameObject.Find("Loader").GetComponent<Loader>().file = files[5];

			// Level 0 keeps the player's stored size and word choices. Any other value rolls new
			// ones with Random.Range, whose upper bound is exclusive: 0 to 4 for size, words and
			// difficulty, 0 to 3 for type.
			if(getLevel == 0)
			{
				setupInstantGame();
			}
			else
			{
				randomSize = Random.Range(0, 5); 
				randomWords = Random.Range(0,5);
				randomDifficulty = Random.Range(0, 5); 
				randomType = Random.Range(0, 4); //0 - normal, 1 - blitz, 2 - shuffle, 3 - rush game
				
				PlayerPrefs.SetInt("size", randomSize);
				// gridSize must be updated before setupInstantGame runs, since that method reads
				// the field rather than the "size" preference.
				gridSize = randomSize;
				PlayerPrefs.SetInt("words", randomWords); 
				PlayerPrefs.SetInt("difficulty", randomDifficulty); 
				PlayerPrefs.SetInt("type", randomType);
				setupInstantGame();
			}

			// Blitz gets 300 seconds and rush 30. Normal and shuffle write no timerLimit, so any
			// value stored by an earlier game remains.
			if(PlayerPrefs.GetInt("type") == 1)
			{
				PlayerPrefs.SetInt("timerLimit", 300);
			}
			else if(PlayerPrefs.GetInt("type") == 3) 
			{
				PlayerPrefs.SetInt("timerLimit", 30);
			}
			// Written after setupInstantGame so the grid string matches the square it chose, e.g.
			// "12x12" for size 2.
			PlayerPrefs.SetString("grid", row + "x" + col);

		} else if (PlayerPrefs.GetString("kindGame") == "leaderboard") {

			randomSize = Random.Range(0, 2); 
			// Leaderboard games always use a 6x6 blitz board with one word, a 30 second timer and
			// leaderboard level 0.
			row = 6;
			col = 6;

			PlayerPrefs.SetString("grid", row + "x" + col);

			PlayerPrefs.SetInt("type", 1); // blitz
			wordCount = 1;
			PlayerPrefs.SetInt("timerLimit", 30);
			PlayerPrefs.SetInt("leaderboardRow", row);
			PlayerPrefs.SetInt("leaderboardCol", col);
			PlayerPrefs.SetInt("leaderboardLevel", 0);
		}

		
		// Stored for every kind of game, including the value kept from an earlier call if the
		// current branch set none.
		PlayerPrefs.SetInt("wordCount", wordCount);

			// Bands are 1-9, 10-12, 13-16, 17-20 and 21-25. For example, 10 words gives wordGroup
			// 1, and 25 gives 4. A count of 0 or above 25 matches no band, so no wordGroup is
			// written and every word object stays off.
			if (wordCount > 0 && wordCount <= 9) 
			{
				PlayerPrefs.SetInt("wordGroup", 0);
				wordVariables[0].SetActive (true);
			} 
			else if (wordCount > 9 && wordCount <= 12) 
			{
				PlayerPrefs.SetInt("wordGroup", 1);
				wordVariables[1].SetActive (true);
			} 
			else if (wordCount > 12 && wordCount <= 16) 
			{
				PlayerPrefs.SetInt("wordGroup", 2);
				wordVariables[2].SetActive (true);
			} 
			else if (wordCount > 16 && wordCount <= 20) 
			{
				PlayerPrefs.SetInt("wordGroup", 3);
				wordVariables[3].SetActive (true);
			} 
			else if (wordCount > 20 && wordCount <= 25) 
			{
				PlayerPrefs.SetInt("wordGroup", 4);
				wordVariables[4].SetActive (true);
			}


		if (PlayerPrefs.GetString("kindGame") == "leaderboard")
		{
			// Only the first type image gets the leaderboard sprite; typeGameObject2 keeps
			// whatever sprite it had before.
			typeGameObject.GetComponent<Image>().sprite = typeGameImg[4];
		} else {
			// The stored type (0 to 3, or 0 if never set) picks the sprite for both type images.
			typeGameObject.GetComponent<Image>().sprite = typeGameImg[PlayerPrefs.GetInt("type")];
			typeGameObject2.GetComponent<Image>().sprite = typeGameImg[PlayerPrefs.GetInt("type")];
		}

		// An unrecognised kindGame leaves the kind sprite unchanged.
		if (PlayerPrefs.GetString("kindGame") == "journey") { 

			kindGame.GetComponent<Image>().sprite = kindGameImg[0];

			
		} else if (PlayerPrefs.GetString("kindGame") == "instant") { 

			kindGame.GetComponent<Image>().sprite = kindGameImg[1];
		
		}  else if (PlayerPrefs.GetString("kindGame") == "leaderboard") { 

			kindGame.GetComponent<Image>().sprite = kindGameImg[2];
		}

	
	}

	/// <summary>
	/// Maps a level's type string to "type" 0 to 3 and "missingWord". The "-" suffix gives 1, so
	/// "rush-" stores type 3 with missingWord 1. A string matching none of the eight forms writes
	/// nothing, so both values from the previous setup remain.
	/// </summary>
	public void getTypeOfGame(string typeString)
	{

		if (typeString == "normal" || typeString =="normal-") {
			PlayerPrefs.SetInt("type", 0);
			if(typeString.Equals("normal-"))
			{
				PlayerPrefs.SetInt("missingWord",1);
			}
			else
			{
				PlayerPrefs.SetInt("missingWord",0);
			}
		} else if (typeString == "blitz" || typeString == "blitz-") {
			PlayerPrefs.SetInt("type", 1);
			if(typeString =="blitz-")
			{
				PlayerPrefs.SetInt("missingWord",1);
			}
			else {PlayerPrefs.SetInt("missingWord",0);}
		} else if (typeString == "shuffle" || typeString == "shuffle-") {
			PlayerPrefs.SetInt("type", 2);
			if(typeString.Equals("shuffle-"))
			{
				PlayerPrefs.SetInt("missingWord",1);
			}
			else
			{
				PlayerPrefs.SetInt("missingWord",0);
			}
		} else if (typeString == "rush" || typeString == "rush-") {
			PlayerPrefs.SetInt("type", 3);
			if(typeString =="rush-")
			{
				PlayerPrefs.SetInt("missingWord",1);
			}
			else {PlayerPrefs.SetInt("missingWord",0);}
		}
				
	}

	/// <summary>
	/// Turns gridSize 0 to 4 into a square of 8, 10, 12, 14 or 16 cells and the "words" index 0 to
	/// 4 into a word count from that size's row. Word index 0 always gives 4 words. Example: size 2
	/// with words 3 gives 12x12 and 13 words, which GetTheValues puts in wordGroup 2. Values
	/// outside 0 to 4 leave row, col or wordCount unchanged.
	/// </summary>
	public void setupInstantGame()
	{

		if (gridSize == 0) {
			
			row = 8; col = 8;

			if (PlayerPrefs.GetInt ("words") == 0) {
				wordCount = 4;
			} else if (PlayerPrefs.GetInt ("words") == 1) {
				wordCount = 5;
			} else if (PlayerPrefs.GetInt ("words") == 2) {
				wordCount = 6;
			} else if (PlayerPrefs.GetInt ("words") == 3) {
				wordCount = 7;
			}else if (PlayerPrefs.GetInt ("words") == 4) {
				wordCount = 8;
			}
			
		} else if (gridSize == 1) {
			
			row = 10; col = 10;
			
			if (PlayerPrefs.GetInt ("words") == 0) {
				wordCount = 4;
			} else if (PlayerPrefs.GetInt ("words") == 1) {
				wordCount = 6;
			} else if (PlayerPrefs.GetInt ("words") == 2) {
				wordCount = 8;
			} else if (PlayerPrefs.GetInt ("words") == 3) {
				wordCount = 10;
			}else if (PlayerPrefs.GetInt ("words") == 4) {
				wordCount = 12;
			}
		} else if (gridSize == 2) {
			
			row = 12; col = 12;
			
			if (PlayerPrefs.GetInt ("words") == 0) {
				wordCount = 4;
			} else if (PlayerPrefs.GetInt ("words") == 1) {
				wordCount = 7;
			} else if (PlayerPrefs.GetInt ("words") == 2) {
				wordCount = 10;
			} else if (PlayerPrefs.GetInt ("words") == 3) {
				wordCount = 13;
			}else if (PlayerPrefs.GetInt ("words") == 4) {
				wordCount = 18;
			}
		} else if (gridSize == 3) {
			
			row = 14; col = 14;
			
			if (PlayerPrefs.GetInt ("words") == 0) {
				wordCount = 4;
			} else if (PlayerPrefs.GetInt ("words") == 1) {
				wordCount = 9;
			} else if (PlayerPrefs.GetInt ("words") == 2) {
				wordCount = 12;
			} else if (PlayerPrefs.GetInt ("words") == 3) {
				wordCount = 16;
			}else if (PlayerPrefs.GetInt ("words") == 4) {
				wordCount = 20;
			}
		} else if (gridSize == 4) {
			
			row = 16; col = 16;
			
			if (PlayerPrefs.GetInt ("words") == 0) {
				wordCount = 4;
			} else if (PlayerPrefs.GetInt ("words") == 1) {
				wordCount = 10;
			} else if (PlayerPrefs.GetInt ("words") == 2) {
				wordCount = 15;
			} else if (PlayerPrefs.GetInt ("words") == 3) {
				wordCount = 20;
			}else if (PlayerPrefs.GetInt ("words") == 4) {
				wordCount = 25;
			}
		}


	}

	/// <summary>
	/// Hides the settings group, then polls every 0.2 seconds until a Loader reports loaded before
	/// swapping the panels. If loaded never becomes true, the main menu stays visible.
	/// </summary>
	IEnumerator LoadGamePlay()
	{
		GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().settingsGroup.SetActive(false);
		// FindObjectOfType is called on each poll, so the Loader is looked up again rather than
		// held in a field.
		while (!GameObject.FindObjectOfType<Loader>().loaded) 
		{
			yield return new WaitForSeconds(0.2f);
		}
		MAIN_MENU.SetActive(false);
		GAME_PLAY.SetActive(true);
	}
}
