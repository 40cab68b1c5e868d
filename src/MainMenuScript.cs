/*
 * Runs the main menu. On start it restores the last tab, the sound state and the totals from
 * PlayerPrefs. Its public methods, called from outside this class, switch tabs, toggle sound and
 * language, play music and effects, open outside pages and advance award counters. Almost all
 * shared state sits in PlayerPrefs keys such as "kindGame", "scene", "sound", "totalCoins" and the
 * per-award counters with their "-Recognized" flags. Tab methods write "scene" = "menu", which
 * changeMusic and soundFunction read to pick the menu clip. Award methods only count and mark, and
 * showPercentage turns the stored counters into labels on the awards tab.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

using System;
using System.Text;

public class MainMenuScript : MonoBehaviour {

	/// <summary>
	/// Parent for the floating "+seconds" label that showAddedSeconds creates.
	/// </summary>
	public GameObject canvas;

	//Sound songs
	public AudioSource musicAudio;
	/// <summary>
	/// clickAudio plays the tap sound. gameFXAudio, addFXAudio and addFXAudio2 are separate
	/// sources, so a word sound, an end sound and the chalk sound can overlap instead of cutting
	/// each other off.
	/// </summary>
	public AudioSource clickAudio;
	public AudioSource gameFXAudio;
	public AudioSource addFXAudio;
	public AudioSource addFXAudio2;

	//Menu Groups
	public GameObject journeyGroup;
	public GameObject instantGroup;
	public GameObject awardsGroup;
	public GameObject shopGroup;
	public GameObject calendarGroup;

	//Nav Menu Buttons
	public GameObject journeyBtn;
	/// <summary>
	/// Each tab has a plain button and a highlighted twin. A tab method hides the plain button of
	/// its own tab and shows its twin, and does the reverse for every other tab.
	/// </summary>
	public GameObject journeyBtnHi;

	public GameObject instantBtn;
	public GameObject instantBtnHi;

	public GameObject awardsBtn;
	public GameObject awardsBtnHi;

	public GameObject shopBtn;
	public GameObject shopBtnHi;

	//Settings Group
	public GameObject settingsGroup;
	public GameObject soundOnBtn;
	public GameObject soundOffBtn;
	/// <summary>
	/// Filled in Start from "totalCoins", "totalChalk" and "totalLetters". Afterwards only
	/// coinsText is refreshed, by OnUpdateTotalCoins.
	/// </summary>
	public GameObject coinsText;
	public GameObject chalkText;
	public GameObject totalLettersText;

	//Pause Btns
	public GameObject soundOnBtnPause;
	public GameObject soundOffBtnPause;
	public GameObject soundOnBtnExit;
	public GameObject soundOffBtnExit;
	/// <summary>
	/// Hidden by journeyFunction and calendarFunction. Start shows it again after journeyFunction
	/// when coming back from a journey game.
	/// </summary>
	public GameObject journeyLevels;

	//Music 
	public AudioClip[] backMusic; 
	/// <summary>
	/// soundEffectsFunction uses indices 0, 1, 2, 4, 5, 6 and 7, so the array needs at least eight
	/// clips. Index 5 serves both "levelEnded" and "completed".
	/// </summary>
	public AudioClip[] soundEffects; 
	/// <summary>
	/// False until the first journeyFunction or calendarFunction call, which therefore plays no
	/// click. instantFunction sets it to true unconditionally.
	/// </summary>
	public bool hasStarted;

	//Btns Awards
	public GameObject[] awardsButtons;

	/// <summary>
	/// Hidden in Start once "splashScreenDone" is 1.
	/// </summary>
	public GameObject splashScreen;

	//Flag options
	public GameObject[] flags;
	/// <summary>
	/// Indexed by language: 0 english, 1 spanish, 2 portuguese, matching how settingsFunction and
	/// changeLanguage pair images with language names.
	/// </summary>
	public Sprite[] flagImage;
	public GameObject flagOptions;
	/// <summary>
	/// numFlag1 and numFlag2 hold the flagImage index currently shown on flags[1] and flags[2].
	/// changeLanguage reads them to learn which language a tap on either flag selects. Both stay 0
	/// until settingsFunction or changeLanguage sets them.
	/// </summary>
	private int numFlag1;
	private int numFlag2;
	private int numFlag3;

	//Video Buttons
	public GameObject rewardVidBtn;
	/// <summary>
	/// Enabled together by showVideoBtns and disabled together by hideVideoBtns.
	/// </summary>
	public GameObject menuVidBtn;
	public GameObject gameVidBtn;
	public GameObject popupAdBtn;
	/// <summary>
	/// menuCoinsText and gameCoinsText are both rewritten by updateCoins with the new "totalCoins".
	/// </summary>
	public GameObject menuCoinsText;
	public GameObject gameCoinsText;
	public GameObject googlePlayLogin;

	//Extra Seconds
	public GameObject addedSecondsLeaderboard;
	/// <summary>
	/// Keeps the last label made by showAddedSeconds, so the next call can destroy it before
	/// creating a new one.
	/// </summary>
	public GameObject addedSeconds;

	/// LINKS DOWNLOAD.
	public string GplayAppBundleID;
	public string iOSAppID;
	/// <summary>
	/// Inserted into the feedback mail subject by OnEmailUs.
	/// </summary>
	public string titleApp;
	/// <summary>
	/// Recipient of the mailto link in OnEmailUs. It is not escaped.
	/// </summary>
	public string emailString;

	/// <summary>
	/// Mirrors whether settingsGroup is open. Every tab method resets it to false, so the next
	/// settingsFunction call opens the panel instead of closing it.
	/// </summary>
	private bool isSettings;
	public bool OnGameMode;

	/// <summary>
	/// Runs once when the menu loads. Order matters because the chosen tab method hides groups that
	/// later lines in this method show again.
	/// </summary>
	void Start() {

		// Ads are initialised first. Every tab method reached below also calls hideBanner on the
		// AdManagerScript.
		GameObject.Find ("AdHandle").GetComponent<AdManagerScript>().initializeAds ();
		FindObjectOfType<AdManagerScript>().hideBanner();

		// A missing key reads as 0, so the splash stays visible until some caller stores 1.
		if (PlayerPrefs.GetInt ("splashScreenDone") == 1) {
			splashScreen.SetActive (false);
		}

		// Every start opens the tab of the saved "kindGame"; coming back from a journey game also
		// reopens its level list.
		if (PlayerPrefs.GetString ("kindGame") == "instant") {

			// instantFunction plays its click unless "scene" is still "game". Reopening the menu
			// after an instant game is therefore silent, while a start with "scene" = "menu"
			// clicks. With a missing or unknown "kindGame", no branch runs and no tab is switched.
			instantFunction ();

		} else if (PlayerPrefs.GetString ("kindGame") == "journey") {

			// journeyFunction rewrites "scene" to "menu" and hides journeyLevels, so the test must
			// come before the call and the level list must be shown after it.
			if (PlayerPrefs.GetString ("scene") == "game") {
				journeyFunction ();
				journeyLevels.SetActive (true);
			} else {
				journeyFunction ();
			}

		} else if (PlayerPrefs.GetString ("kindGame") == "leaderboard") {

			// The calendar group is shown after calendarFunction, because that call hides it.
			calendarFunction ();
			calendarGroup.SetActive (true);

		}

		// A leaderboard countdown goes on across a scene load. TimerLeaderboard.timer is static, so
		// after the app was closed it is 0 and the countdown ends at once, freeing the run.
		if (PlayerPrefs.GetInt ("PressLeaderboard") == 1) {
			GameObject.Find ("TimerLeaderboard").GetComponent<TimerLeaderboard>().ContinueTimer (); 
		}


		//sound
		soundOnBtn.SetActive (false);
		soundOffBtn.SetActive (false);
		soundOnBtnPause.SetActive (false);
		soundOffBtnPause.SetActive (false);

		// "sound" 0 means on, and a missing key reads as 0, so sound starts on. changeMusic then
		// starts the menu or game clip depending on the "scene" just written by the tab method.
		if (PlayerPrefs.GetInt ("sound") == 0) {
			changeMusic ();
			soundOnBtn.SetActive (true);
			soundOnBtnPause.SetActive (true);
			soundOffBtn.SetActive (false);
			soundOffBtnPause.SetActive (false);
		}else {
			soundOnBtn.SetActive (false);
			soundOnBtnPause.SetActive (false);
			soundOffBtn.SetActive (true);
			soundOffBtnPause.SetActive (true);

		}

		// Settings always start closed, so the first settingsFunction call opens them.
		isSettings = false;
		settingsGroup.SetActive (false);

		//coins and chalk and letters
		coinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("totalCoins").ToString ();
		chalkText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("totalChalk").ToString ();
		totalLettersText.GetComponent<Text>().text = PlayerPrefs.GetInt ("totalLetters").ToString ();

		//Reward Video
		FindObjectOfType<AdManagerScript> ().loadVideoAd ();
	}

	void Update() {
	}

	/// <summary>
	/// Shows the journey tab. It saves "kindGame" = "journey" so the next Start restores this tab,
	/// closes settings, sets the nav buttons, and hides the level list and calendar.
	/// </summary>
	public void journeyFunction() {
		PlayerPrefs.SetString ("scene", "menu");
		FindObjectOfType<AdManagerScript>().hideBanner();
		PlayerPrefs.SetString ("lastSceneFromGame", "journeyCategory");

		// The first tab call after load is silent, and every later call plays the click.
		if (!hasStarted) {
			hasStarted = true;
		} else {
			playClick();
		}

		isSettings = false;
		settingsGroup.SetActive(false);

		PlayerPrefs.SetString ("kindGame", "journey");

		journeyGroup.SetActive(true);
		instantGroup.SetActive (false);
		awardsGroup.SetActive (false);
		shopGroup.SetActive (false);

		journeyBtn.SetActive(false);
		instantBtn.SetActive (true);
		awardsBtn.SetActive (true);
		shopBtn.SetActive (true);

		journeyBtnHi.SetActive(true);
		instantBtnHi.SetActive (false);
		awardsBtnHi.SetActive (false);
		shopBtnHi.SetActive (false);

		// Always closes the level list. Start reopens it after this call when returning from a
		// journey game.
		journeyLevels.SetActive (false);


		calendarGroup.SetActive (false);
	}

	/// <summary>
	/// Gives the same group and button layout as journeyFunction but saves "kindGame" as
	/// "leaderboard" and leaves "lastSceneFromGame" untouched. It ends by hiding calendarGroup, so
	/// a caller that wants the calendar must show it afterwards, as Start does.
	/// </summary>
	public void calendarFunction() {
		PlayerPrefs.SetString ("scene", "menu");
		FindObjectOfType<AdManagerScript>().hideBanner();

		if (!hasStarted) {
			hasStarted = true;
		} else {
			playClick();
		}

		isSettings = false;
		settingsGroup.SetActive(false);

		PlayerPrefs.SetString ("kindGame", "leaderboard");

		journeyGroup.SetActive(true);
		instantGroup.SetActive (false);
		awardsGroup.SetActive (false);
		shopGroup.SetActive (false);

		journeyBtn.SetActive(false);
		instantBtn.SetActive (true);
		awardsBtn.SetActive (true);
		shopBtn.SetActive (true);

		journeyBtnHi.SetActive(true);
		instantBtnHi.SetActive (false);
		awardsBtnHi.SetActive (false);
		shopBtnHi.SetActive (false);

		journeyLevels.SetActive (false);


		calendarGroup.SetActive (false);
	}

	public void instantFunction() {
		FindObjectOfType<AdManagerScript>().hideBanner();

		// Reads "scene" before the next line overwrites it. Reversing the two lines would make the
		// click play on every call.
		if (PlayerPrefs.GetString ("scene") != "game") {
			playClick();
		}
		PlayerPrefs.SetString ("scene", "menu");

		// Set unconditionally, so a journey or calendar tap after this always clicks.
		hasStarted = true;

		isSettings = false;
		settingsGroup.SetActive(false);

		PlayerPrefs.SetString ("kindGame", "instant");

		journeyGroup.SetActive(false);
		instantGroup.SetActive (true);
		awardsGroup.SetActive (false);
		shopGroup.SetActive (false);

		journeyBtn.SetActive(true);
		instantBtn.SetActive (false);
		awardsBtn.SetActive (true);
		shopBtn.SetActive (true);

		journeyBtnHi.SetActive(false);
		instantBtnHi.SetActive (true);
		awardsBtnHi.SetActive (false);
		shopBtnHi.SetActive (false);


		calendarGroup.SetActive (false);

		//Instructions
		if(PlayerPrefs.GetInt("InstantInstructions") == 0) {
			PlayerPrefs.SetInt("InstantInstructions", 1);
			GameObject.Find("PopUpsScript").gameObject.GetComponent<PopUpScript>().instantInstructions();
		}

	}

	/// <summary>
	/// Does not write "kindGame", so the next Start still restores the last journey, instant or
	/// leaderboard tab. The labels are recomputed on every visit, so counters changed since the
	/// last visit show up.
	/// </summary>
	public void awardsFunction() {
		FindObjectOfType<AdManagerScript>().hideBanner();
		playClick();

		isSettings = false;
		settingsGroup.SetActive(false);

		journeyGroup.SetActive(false);
		instantGroup.SetActive (false);
		awardsGroup.SetActive (true);
		shopGroup.SetActive (false);

		journeyBtn.SetActive(true);
		instantBtn.SetActive (true);
		awardsBtn.SetActive (false);
		shopBtn.SetActive (true);

		journeyBtnHi.SetActive(false);
		instantBtnHi.SetActive (false);
		awardsBtnHi.SetActive (true);
		shopBtnHi.SetActive (false);


		calendarGroup.SetActive (false);

		showPercentage ();
	}


	/// <summary>
	/// Like awardsFunction, it writes neither "kindGame" nor "scene", so Start never restores the
	/// shop tab.
	/// </summary>
	public void shopFunction() {
		FindObjectOfType<AdManagerScript>().hideBanner();
		playClick();

		isSettings = false;
		settingsGroup.SetActive(false);

		journeyGroup.SetActive(false);
		instantGroup.SetActive (false);
		awardsGroup.SetActive (false);
		shopGroup.SetActive (true);

		journeyBtn.SetActive(true);
		instantBtn.SetActive (true);
		awardsBtn.SetActive (true);
		shopBtn.SetActive (false);

		journeyBtnHi.SetActive(false);
		instantBtnHi.SetActive (false);
		awardsBtnHi.SetActive (false);
		shopBtnHi.SetActive (true);


		calendarGroup.SetActive (false);
		
	}

	/// <summary>
	/// Toggles the settings panel. Opening it also closes the flag picker and lays out the three
	/// flags for the saved language.
	/// </summary>
	public void settingsFunction() {
		playClick();

		if (isSettings == false) {
			isSettings = true;
			settingsGroup.SetActive(true);

			flagOptions.SetActive (false);

			//images flags translate
			if (PlayerPrefs.GetString ("language") == "english") {
				flags [0].GetComponent<Image> ().sprite = flagImage [0];
				flags [1].GetComponent<Image> ().sprite = flagImage [1];
				flags [2].GetComponent<Image> ().sprite = flagImage [2];
				numFlag1 = 1;
				numFlag2 = 2;
			} else if (PlayerPrefs.GetString ("language") == "spanish") {
				flags [0].GetComponent<Image> ().sprite = flagImage [1];
				flags [1].GetComponent<Image> ().sprite = flagImage [2];
				flags [2].GetComponent<Image> ().sprite = flagImage [0];
				numFlag1 = 2;
				numFlag2 = 0;
			} else if (PlayerPrefs.GetString ("language") == "portuguese") {
				flags [0].GetComponent<Image> ().sprite = flagImage [2];
				flags [1].GetComponent<Image> ().sprite = flagImage [0];
				flags [2].GetComponent<Image> ().sprite = flagImage [1];
				numFlag1 = 0;
				numFlag2 = 1;
			}


		} else {
			isSettings = false;
			settingsGroup.SetActive(false);
		}
	}

	/// <summary>
	/// Toggles "sound" between 0 (on) and 1 (off). Effects and clicks read the key on every call,
	/// so only the music needs stopping or starting here.
	/// </summary>
	public void soundFunction() {
		playClick();
		if (PlayerPrefs.GetInt ("sound") == 0) {
			musicAudio.Stop ();
			soundOffBtn.SetActive (true);
			soundOffBtnPause.SetActive (true);
			soundOnBtn.SetActive (false);
			soundOnBtnPause.SetActive (false);
			PlayerPrefs.SetInt ("sound", 1);
		} else {
			// Picks backMusic[0] for the menu and backMusic[1] for any other "scene" value,
			// including a missing one.
			if (PlayerPrefs.GetString ("scene") == "menu") {
				musicAudio.clip = backMusic [0];
			} else {
				musicAudio.clip = backMusic [1];
			}
			musicAudio.Play ();
			soundOnBtn.SetActive (true);
			soundOnBtnPause.SetActive (true);
			soundOffBtn.SetActive (false);
			soundOffBtnPause.SetActive (false);
			PlayerPrefs.SetInt ("sound", 0);
		}
	}

	void OnApplicationQuit()
	{
	}


	//Rate Our App
	public void OnRateUs()
	{
		playClick();
		// Opens the store page for GplayAppBundleID in the platform's browser or store app.
		Application.OpenURL("https://play.google.com/store/apps/details?id=" + GplayAppBundleID); // GooglePlay version
	}
	public void OnTwitter()
	{
		playClick();
		// The social buttons each play the click and then open a fixed profile page.
		Application.OpenURL("https://twitter.com/Meldaren"); 
	}
	public void OnFacebook()
	{
		playClick();
		Application.OpenURL("https://www.facebook.com/meldaren/");
	}
	public void OnInstagram()
	{
		playClick();
		Application.OpenURL("https://www.instagram.com/meldaren/");
	}

	public void OnGoogle()
	{
		playClick();
		Application.OpenURL("https://plus.google.com/communities/000000000000000000000");
	}

	public void OnEmailUs()
	{
		playClick();
		// Spaces must end up as %20 because mail clients show '+' literally.
		string subject = MyEscapeURL("Feedback for " + titleApp + " Gplay");
		string body = MyEscapeURL("Your Message:");

		// The subject and body are escaped by MyEscapeURL, but emailString goes in as it is.
		Application.OpenURL("mailto:" + emailString + "?subject=" + subject + "&body=" + body);
	}

	/// <summary>
	/// Adds to the stored total and shows it in the settings label only. A negative argument
	/// subtracts, and no lower bound is applied.
	/// </summary>
	public void OnUpdateTotalCoins(int numCoinsToAdd) {
		int totalCoins = PlayerPrefs.GetInt ("totalCoins") + numCoinsToAdd;
		PlayerPrefs.SetInt ("totalCoins", totalCoins);
		coinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("totalCoins").ToString ();
	}

	private string MyEscapeURL (string url) {
		return WWW.EscapeURL(url).Replace("+", "%20");
	}

	///extra functions
	public void changeMusic() {
		// Does nothing when sound is off. Otherwise it stops the music and restarts it with the
		// clip for the current "scene", so calling it again restarts the clip from the beginning.
		if (PlayerPrefs.GetInt ("sound") == 0) {
			if (PlayerPrefs.GetString ("scene") == "menu") {
				musicAudio.Stop ();
				musicAudio.clip = backMusic [0];
				musicAudio.Play ();
			} else {
				musicAudio.Stop ();
				musicAudio.clip = backMusic [1];
				musicAudio.Play ();
			}
		}
	}

	/// <summary>
	/// Plays nothing when sound is off or kind is not one of the eight listed strings. Word sounds
	/// share gameFXAudio and end sounds share addFXAudio, so a new sound on the same source
	/// replaces the one playing.
	/// </summary>
	public void soundEffectsFunction(string kind) {
		if (PlayerPrefs.GetInt ("sound") == 0) {
			if (kind == "letter") {
				gameFXAudio.clip = soundEffects [0];
				gameFXAudio.Play ();
			}
			else if (kind == "wordFound") {
				gameFXAudio.clip = soundEffects [1];
				gameFXAudio.Play ();
			}
			else if (kind == "wrongWord") {
				gameFXAudio.clip = soundEffects [2];
				gameFXAudio.Play ();
			}
			else if (kind == "levelEnded") {
				addFXAudio.clip = soundEffects [5];
				addFXAudio.Play ();
			}
			else if (kind == "gameOver") {
				addFXAudio.clip = soundEffects [4];
				addFXAudio.Play ();
			}
			else if (kind == "completed") { 
				addFXAudio.clip = soundEffects [5];
				addFXAudio.Play ();
			} 
			else if (kind == "certificate") {
				addFXAudio.clip = soundEffects [6];
				addFXAudio.Play ();
			}
			else if (kind == "chalk") {
				addFXAudio2.clip = soundEffects [7];
				addFXAudio2.Play ();
			}
		}
	}

	/// <summary>
	/// Besides the tap sound, it stops addFXAudio, so any menu tap cuts off a level-end, game-over
	/// or certificate sound still playing.
	/// </summary>
	public void playClick() {
		if (PlayerPrefs.GetInt ("sound") == 0) {
			clickAudio.Play ();
			addFXAudio.Stop ();
		}
	}

	/// <summary>
	/// Each label is 100 * counter / target in integer arithmetic, rounded down. With
	/// WordRockerDetective2 = 130 the label reads 100*130/250 = "52%". awardsButtons needs 33
	/// entries, each with children named "Percent" and "Checked".
	/// </summary>
	public void showPercentage() {
		awardsButtons [0].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("WordRockerDetective1")/100 + "%";
		awardsButtons [1].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("WordRockerDetective2")/250 + "%";
		awardsButtons [2].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("WordRockerDetective3")/1000 + "%";
		awardsButtons [3].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("WordRockerDetective4")/5000 + "%";
		awardsButtons [4].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("WordRockerDetective5")/10000 + "%";
		awardsButtons [5].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("WordRockerMaster1")/50 + "%";
		awardsButtons [6].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("WordRockerMaster2")/125 + "%";
		awardsButtons [7].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("WordRockerMaster3")/500 + "%";
		awardsButtons [8].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("WordRockerMaster4")/2500 + "%";
		awardsButtons [9].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("WordRockerMaster5")/5000 + "%";
		awardsButtons [10].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("LetterLover1")/1 + "%";
		awardsButtons [11].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("LetterLover2")/5 + "%";
		awardsButtons [12].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("LetterLover3")/10 + "%";
		awardsButtons [13].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("SpeedyPencilInNormal")/1 + "%";
		awardsButtons [14].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("SpeedyPencilInBlitz")/1 + "%";
		awardsButtons [15].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("SpeedyPencilInShuffle")/1 + "%";
		awardsButtons [16].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("SpeedyPencilInRush")/1 + "%";
		awardsButtons [17].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("BoxExplorer1")/2 + "%";
		awardsButtons [18].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("BoxExplorer2")/5 + "%";
		awardsButtons [19].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("BoxExplorer3")/10 + "%";
		awardsButtons [20].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("NonStop1")/3600 + "%";
		awardsButtons [21].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("NonStop2")/28800 + "%";
		awardsButtons [22].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("NonStop3")/86400 + "%";
		awardsButtons [23].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("NonStop4")/259200 + "%";
		awardsButtons [24].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("NonStop5")/603800 + "%";
		awardsButtons [25].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("HintDiscoverer")/1 + "%";
		awardsButtons [26].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("ShuffleDiscoverer")/1 + "%";
		awardsButtons [27].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("StopDiscoverer")/1 + "%";
		awardsButtons [28].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("WordRockerHelper1")/5 + "%";
		awardsButtons [29].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("WordRockerHelper2")/25 + "%";
		awardsButtons [30].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("WordRockerHelper3")/100 + "%";
		awardsButtons [31].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("WordRockerHelper4")/250 + "%";
		awardsButtons [32].transform.FindChild ("Percent").gameObject.GetComponent<Text> ().text = 100*PlayerPrefs.GetInt ("WordRockerHelper5")/500 + "%";

		// The check mark shows only when the flag is 2. The award methods in this class set 1, so
		// a flag of 1 alone leaves the mark hidden.
		if (PlayerPrefs.GetInt ("WordRockerDetective1-Recognized") == 2) {
			awardsButtons [0].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [0].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("WordRockerDetective2-Recognized") == 2) {
			awardsButtons [1].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [1].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("WordRockerDetective3-Recognized") == 2) {
			awardsButtons [2].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [2].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("WordRockerDetective4-Recognized") == 2) {
			awardsButtons [3].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [3].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("WordRockerDetective5-Recognized") == 2) {
			awardsButtons [4].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [4].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("WordRockerMaster1-Recognized") == 2) {
			awardsButtons [5].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [5].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("WordRockerMaster2-Recognized") == 2) {
			awardsButtons [6].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [6].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("WordRockerMaster3-Recognized") == 2) {
			awardsButtons [7].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [7].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("WordRockerMaster4-Recognized") == 2) {
			awardsButtons [8].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [8].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("WordRockerMaster5-Recognized") == 2) {
			awardsButtons [9].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [9].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("LetterLover1-Recognized") == 2) {
			awardsButtons [10].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [10].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("LetterLover2-Recognized") == 2) {
			awardsButtons [11].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [11].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("LetterLover3-Recognized") == 2) {
			awardsButtons [12].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [12].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("SpeedyPencilInNormal-Recognized") == 2) {
			awardsButtons [13].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [13].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("SpeedyPencilInBlitz-Recognized") == 2) {
			awardsButtons [14].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [14].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("SpeedyPencilInShuffle-Recognized") == 2) {
			awardsButtons [15].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [15].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("SpeedyPencilInRush-Recognized") == 2) {
			awardsButtons [16].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [16].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("BoxExplorer1-Recognized") == 2) {
			awardsButtons [17].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [17].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("BoxExplorer2-Recognized") == 2) {
			awardsButtons [18].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [18].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("BoxExplorer3-Recognized") == 2) {
			awardsButtons [19].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [19].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("NonStop1-Recognized") == 2) {
			awardsButtons [20].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [20].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("NonStop2-Recognized") == 2) {
			awardsButtons [21].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [21].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("NonStop3-Recognized") == 2) {
			awardsButtons [22].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [22].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("NonStop4-Recognized") == 2) {
			awardsButtons [23].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [23].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("NonStop5-Recognized") == 2) {
			awardsButtons [24].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [24].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("HintDiscoverer-Recognized") == 2) {
			awardsButtons [25].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [25].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("ShuffleDiscoverer-Recognized") == 2) {
			awardsButtons [26].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [26].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("StopDiscoverer-Recognized") == 2) {
			awardsButtons [27].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [27].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("WordRockerHelper1-Recognized") == 2) {
			awardsButtons [28].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [28].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("WordRockerHelper2-Recognized") == 2) {
			awardsButtons [29].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [29].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("WordRockerHelper3-Recognized") == 2) {
			awardsButtons [30].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [30].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("WordRockerHelper4-Recognized") == 2) {
			awardsButtons [31].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [31].transform.FindChild ("Checked").gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("WordRockerHelper5-Recognized") == 2) {
			awardsButtons [32].transform.FindChild ("Checked").gameObject.SetActive(true);
		}else  {
			awardsButtons [32].transform.FindChild ("Checked").gameObject.SetActive(false);
		}


	}

	/// <summary>
	/// Called once per event, it advances all five tiers at once until each reaches its target.
	/// When WordRockerDetective1 goes from 99 to 100, NumAward rises by one and the flag is set to
	/// 1. Later calls skip that tier because 100 &lt; 100 fails.
	/// </summary>
	public void wordDetectiveAwardFunction() {
		if (PlayerPrefs.GetInt ("WordRockerDetective1") < 100) {
			PlayerPrefs.SetInt ("WordRockerDetective1", PlayerPrefs.GetInt ("WordRockerDetective1") + 1);
			// The "-Recognized" test keeps an award from being counted twice if the counter was
			// raised to the target some other way.
			if (PlayerPrefs.GetInt ("WordRockerDetective1") >= 100 && PlayerPrefs.GetInt ("WordRockerDetective1-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("WordRockerDetective1-Recognized", 1);
			}
		}
		if (PlayerPrefs.GetInt ("WordRockerDetective2") < 250) {
			PlayerPrefs.SetInt ("WordRockerDetective2", PlayerPrefs.GetInt ("WordRockerDetective2") + 1);
			if (PlayerPrefs.GetInt ("WordRockerDetective2") >= 250 && PlayerPrefs.GetInt ("WordRockerDetective2-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("WordRockerDetective2-Recognized", 1);
			}
		}
		if (PlayerPrefs.GetInt ("WordRockerDetective3") < 1000) {
			PlayerPrefs.SetInt ("WordRockerDetective3", PlayerPrefs.GetInt ("WordRockerDetective3") + 1);
			if (PlayerPrefs.GetInt ("WordRockerDetective3") >= 1000 && PlayerPrefs.GetInt ("WordRockerDetective3-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("WordRockerDetective3-Recognized", 1);
			}
		}
		if (PlayerPrefs.GetInt ("WordRockerDetective4") < 5000) {
			PlayerPrefs.SetInt ("WordRockerDetective4", PlayerPrefs.GetInt ("WordRockerDetective4") + 1);
			if (PlayerPrefs.GetInt ("WordRockerDetective4") >= 5000 && PlayerPrefs.GetInt ("WordRockerDetective4-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("WordRockerDetective4-Recognized", 1);
			}
		}
		if (PlayerPrefs.GetInt ("WordRockerDetective5") < 10000) {
			PlayerPrefs.SetInt ("WordRockerDetective5", PlayerPrefs.GetInt ("WordRockerDetective5") + 1);
			if (PlayerPrefs.GetInt ("WordRockerDetective5") >= 10000 && PlayerPrefs.GetInt ("WordRockerDetective5-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("WordRockerDetective5-Recognized", 1);
			}
		}
	}

	/// <summary>
	/// Same pattern as wordDetectiveAwardFunction, with targets 50, 125, 500, 2500 and 5000.
	/// </summary>
	public void wordMasterAwardFunction() {
		if (PlayerPrefs.GetInt ("WordRockerMaster1") < 50) {
			PlayerPrefs.SetInt ("WordRockerMaster1", PlayerPrefs.GetInt ("WordRockerMaster1") + 1);
			if (PlayerPrefs.GetInt ("WordRockerMaster1") >= 50 && PlayerPrefs.GetInt ("WordRockerMaster1-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("WordRockerMaster1-Recognized", 1);
			}
		}
		if (PlayerPrefs.GetInt ("WordRockerMaster2") < 125) {
			PlayerPrefs.SetInt ("WordRockerMaster2", PlayerPrefs.GetInt ("WordRockerMaster2") + 1);
			if (PlayerPrefs.GetInt ("WordRockerMaster2") >= 125 && PlayerPrefs.GetInt ("WordRockerMaster2-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("WordRockerMaster2-Recognized", 1);
			}
		}
		if (PlayerPrefs.GetInt ("WordRockerMaster3") < 500) {
			PlayerPrefs.SetInt ("WordRockerMaster3", PlayerPrefs.GetInt ("WordRockerMaster3") + 1);
			if (PlayerPrefs.GetInt ("WordRockerMaster3") >= 500 && PlayerPrefs.GetInt ("WordRockerMaster3-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("WordRockerMaster3-Recognized", 1);
			}
		}
		if (PlayerPrefs.GetInt ("WordRockerMaster4") < 2500) {
			PlayerPrefs.SetInt ("WordRockerMaster4", PlayerPrefs.GetInt ("WordRockerMaster4") + 1);
			if (PlayerPrefs.GetInt ("WordRockerMaster4") >= 2500 && PlayerPrefs.GetInt ("WordRockerMaster4-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("WordRockerMaster4-Recognized", 1);
			}
		}
		if (PlayerPrefs.GetInt ("WordRockerMaster5") < 5000) {
			PlayerPrefs.SetInt ("WordRockerMaster5", PlayerPrefs.GetInt ("WordRockerMaster5") + 1);
			if (PlayerPrefs.GetInt ("WordRockerMaster5") >= 5000 && PlayerPrefs.GetInt ("WordRockerMaster5-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("WordRockerMaster5-Recognized", 1);
			}
		}
	}

	public void letterLoverAwardFunction() {
		// The first tier's target is 1, so the first call always completes it and no threshold
		// test is needed.
		if (PlayerPrefs.GetInt ("LetterLover1") < 1) {
			PlayerPrefs.SetInt ("LetterLover1", PlayerPrefs.GetInt ("LetterLover1") + 1);
			if (PlayerPrefs.GetInt ("LetterLover1-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("LetterLover1-Recognized", 1);
			}
		}
		if (PlayerPrefs.GetInt ("LetterLover2") < 5) {
			PlayerPrefs.SetInt ("LetterLover2", PlayerPrefs.GetInt ("LetterLover2") + 1);
			if (PlayerPrefs.GetInt ("LetterLover2") >= 5 && PlayerPrefs.GetInt ("LetterLover2-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("LetterLover2-Recognized", 1);
			}
		}
		if (PlayerPrefs.GetInt ("LetterLover3") < 10) {
			PlayerPrefs.SetInt ("LetterLover3", PlayerPrefs.GetInt ("LetterLover3") + 1);
			if (PlayerPrefs.GetInt ("LetterLover3") >= 10 && PlayerPrefs.GetInt ("LetterLover3-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("LetterLover3-Recognized", 1);
			}
		}

	}

	/// <summary>
	/// Each game type is a one-time award. Any stored value of 0 or 1 is set to 1, and the
	/// "-Recognized" flag lets NumAward grow only once. An unknown typeGame does nothing.
	/// </summary>
	public void speedyAwardFunction(string typeGame) {

		if (typeGame == "normal") {
			if (PlayerPrefs.GetInt ("SpeedyPencilInNormal") <= 1) {
				PlayerPrefs.SetInt ("SpeedyPencilInNormal", 1);
				if (PlayerPrefs.GetInt ("SpeedyPencilInNormal-Recognized") == 0) {
					setNumberOfAwards ();
					PlayerPrefs.SetInt ("SpeedyPencilInNormal-Recognized", 1);
				}
			}
		} else if (typeGame == "blitz") {
			if (PlayerPrefs.GetInt ("SpeedyPencilInBlitz") <= 1) {
				PlayerPrefs.SetInt ("SpeedyPencilInBlitz", 1);
				if (PlayerPrefs.GetInt ("SpeedyPencilInBlitz-Recognized") == 0) {
					setNumberOfAwards ();
					PlayerPrefs.SetInt ("SpeedyPencilInBlitz-Recognized", 1);
				}
			}
		} else if (typeGame == "shuffle") {
			if (PlayerPrefs.GetInt ("SpeedyPencilInShuffle") <= 1) {
				PlayerPrefs.SetInt ("SpeedyPencilInShuffle", 1);
				if (PlayerPrefs.GetInt ("SpeedyPencilInShuffle-Recognized") == 0) {
					setNumberOfAwards ();
					PlayerPrefs.SetInt ("SpeedyPencilInShuffle-Recognized", 1);
				}
			}
		} else if (typeGame == "rush") {
			if (PlayerPrefs.GetInt ("SpeedyPencilInRush") <= 1) {
				PlayerPrefs.SetInt ("SpeedyPencilInRush", 1);
				if (PlayerPrefs.GetInt ("SpeedyPencilInRush-Recognized") == 0) {
					setNumberOfAwards ();
					PlayerPrefs.SetInt ("SpeedyPencilInRush-Recognized", 1);
				}
			}		
		}

	}

	/// <summary>
	/// Same counting pattern with targets 2, 5 and 10.
	/// </summary>
	public void boxExplorerAwardFunction() {

		if (PlayerPrefs.GetInt ("BoxExplorer1") < 2) {
			PlayerPrefs.SetInt ("BoxExplorer1", PlayerPrefs.GetInt ("BoxExplorer1") + 1);
			if (PlayerPrefs.GetInt ("BoxExplorer1") >= 2 && PlayerPrefs.GetInt ("BoxExplorer1-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("BoxExplorer1-Recognized", 1);
			}
		}
		if (PlayerPrefs.GetInt ("BoxExplorer2") < 5) {
			PlayerPrefs.SetInt ("BoxExplorer2", PlayerPrefs.GetInt ("BoxExplorer2") + 1);
			if (PlayerPrefs.GetInt ("BoxExplorer2") >= 5 && PlayerPrefs.GetInt ("BoxExplorer2-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("BoxExplorer2-Recognized", 1);
			}
		}
		if (PlayerPrefs.GetInt ("BoxExplorer3") < 10) {
			PlayerPrefs.SetInt ("BoxExplorer3", PlayerPrefs.GetInt ("BoxExplorer3") + 1);
			if (PlayerPrefs.GetInt ("BoxExplorer3") >= 10 && PlayerPrefs.GetInt ("BoxExplorer3-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("BoxExplorer3-Recognized", 1);
			}
		}

	}

	/// <summary>
	/// Adds seconds rather than 1, so a counter can pass its target. NonStop1 at 3590 plus 30
	/// becomes 3620, counts the award, and later shows 100*3620/3600 = "100%". A large jump can
	/// push the label above 100%.
	/// </summary>
	public void nonStopAwardFunction(int seconds) {
		if (PlayerPrefs.GetInt ("NonStop1") < 3600) {
			PlayerPrefs.SetInt ("NonStop1", PlayerPrefs.GetInt ("NonStop1") + seconds);
			if (PlayerPrefs.GetInt ("NonStop1") >= 3600 && PlayerPrefs.GetInt ("NonStop1-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("NonStop1-Recognized", 1);
			}
		}
		if (PlayerPrefs.GetInt ("NonStop2") < 28800) {
			PlayerPrefs.SetInt ("NonStop2", PlayerPrefs.GetInt ("NonStop2") + seconds);
			if (PlayerPrefs.GetInt ("NonStop2") >= 28800 && PlayerPrefs.GetInt ("NonStop2-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("NonStop2-Recognized", 1);
			}
		}
		if (PlayerPrefs.GetInt ("NonStop3") < 86400) {
			PlayerPrefs.SetInt ("NonStop3", PlayerPrefs.GetInt ("NonStop3") + seconds);
			if (PlayerPrefs.GetInt ("NonStop3") >= 86400 && PlayerPrefs.GetInt ("NonStop3-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("NonStop3-Recognized", 1);
			}
		}
		if (PlayerPrefs.GetInt ("NonStop4") < 259200) {
			PlayerPrefs.SetInt ("NonStop4", PlayerPrefs.GetInt ("NonStop4") + seconds);
			if (PlayerPrefs.GetInt ("NonStop4") >= 259200 && PlayerPrefs.GetInt ("NonStop4-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("NonStop4-Recognized", 1);
			}
		}
		if (PlayerPrefs.GetInt ("NonStop5") < 603800) {
			PlayerPrefs.SetInt ("NonStop5", PlayerPrefs.GetInt ("NonStop5") + seconds);
			if (PlayerPrefs.GetInt ("NonStop5") >= 603800 && PlayerPrefs.GetInt ("NonStop5-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("NonStop5-Recognized", 1);
			}
		}

	}

	/// <summary>
	/// Hint and stop set their counter when it is 0 or 1. Shuffle sets it whenever it is not
	/// already 1. Each counts toward NumAward at most once through its "-Recognized" flag.
	/// </summary>
	public void powerUpAwardFunction(string kindPowerup) {

		if (kindPowerup == "hint") {
			if (PlayerPrefs.GetInt ("HintDiscoverer") <= 1) {
				PlayerPrefs.SetInt ("HintDiscoverer", 1);
				if (PlayerPrefs.GetInt ("HintDiscoverer-Recognized") == 0) {
					setNumberOfAwards ();
					PlayerPrefs.SetInt ("HintDiscoverer-Recognized", 1);
				}
			}
		} else if (kindPowerup == "stop") {
			if (PlayerPrefs.GetInt ("StopDiscoverer") <= 1) {
				PlayerPrefs.SetInt ("StopDiscoverer", 1);
				if (PlayerPrefs.GetInt ("StopDiscoverer-Recognized") == 0) {
					setNumberOfAwards ();
					PlayerPrefs.SetInt ("StopDiscoverer-Recognized", 1);
				}
			}
		} else if (kindPowerup == "shuffle") {
			if (PlayerPrefs.GetInt ("ShuffleDiscoverer") != 1) {
				PlayerPrefs.SetInt ("ShuffleDiscoverer", 1);
				if (PlayerPrefs.GetInt ("ShuffleDiscoverer-Recognized") == 0) {
					setNumberOfAwards ();
					PlayerPrefs.SetInt ("ShuffleDiscoverer-Recognized", 1);
				}
			}
		}
	}

	public void wordHelperAwardFunction() {

		// Same counting pattern with targets 5, 25, 100, 250 and 500.
		if (PlayerPrefs.GetInt ("WordRockerHelper1") < 5) {
			PlayerPrefs.SetInt ("WordRockerHelper1", PlayerPrefs.GetInt ("WordRockerHelper1") + 1);
			if (PlayerPrefs.GetInt ("WordRockerHelper1") >= 5 && PlayerPrefs.GetInt ("WordRockerHelper1-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("WordRockerHelper1-Recognized", 1);
			}
		}
		if (PlayerPrefs.GetInt ("WordRockerHelper2") < 25) {
			PlayerPrefs.SetInt ("WordRockerHelper2", PlayerPrefs.GetInt ("WordRockerHelper2") + 1);
			if (PlayerPrefs.GetInt ("WordRockerHelper2") >= 25 && PlayerPrefs.GetInt ("WordRockerHelper2-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("WordRockerHelper2-Recognized", 1);
			}
		}
		if (PlayerPrefs.GetInt ("WordRockerHelper3") < 100) {
			PlayerPrefs.SetInt ("WordRockerHelper3", PlayerPrefs.GetInt ("WordRockerHelper3") + 1);
			if (PlayerPrefs.GetInt ("WordRockerHelper3") >= 100 && PlayerPrefs.GetInt ("WordRockerHelper3-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("WordRockerHelper3-Recognized", 1);
			}
		}
		if (PlayerPrefs.GetInt ("WordRockerHelper4") < 250) {
			PlayerPrefs.SetInt ("WordRockerHelper4", PlayerPrefs.GetInt ("WordRockerHelper4") + 1);
			if (PlayerPrefs.GetInt ("WordRockerHelper4") >= 250 && PlayerPrefs.GetInt ("WordRockerHelper4-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("WordRockerHelper4-Recognized", 1);
			}
		}
		if (PlayerPrefs.GetInt ("WordRockerHelper5") < 500) {
			PlayerPrefs.SetInt ("WordRockerHelper5", PlayerPrefs.GetInt ("WordRockerHelper5") + 1);
			if (PlayerPrefs.GetInt ("WordRockerHelper5") >= 500 && PlayerPrefs.GetInt ("WordRockerHelper5-Recognized") == 0) {
				setNumberOfAwards ();
				PlayerPrefs.SetInt ("WordRockerHelper5-Recognized", 1);
			}
		}

	}

	/// <summary>
	/// Every award reached in the methods above adds one here, before its "-Recognized" flag is
	/// set.
	/// </summary>
	public void setNumberOfAwards() {
		PlayerPrefs.SetInt ("NumAward", PlayerPrefs.GetInt ("NumAward") + 1);
	}



	//FLAG TRANSLATION
	public void changeLanguage(int numFlag) {

		// numFlag says which flag was tapped, and the stored image index on that flag decides the
		// language. From english (numFlag1 = 1), tapping flag 1 selects spanish and relays the
		// flags as spanish, image 1 on flags[0]. Any numFlag other than 1 or 2 changes no language
		// but still retranslates and resets the tab below.
		if (numFlag == 1) {
			if (numFlag1 == 0) {
				flags [0].GetComponent<Image> ().sprite = flagImage [0];
				flags [1].GetComponent<Image> ().sprite = flagImage [1];
				flags [2].GetComponent<Image> ().sprite = flagImage [2];
				numFlag1 = 1;
				numFlag2 = 2;
				PlayerPrefs.SetString ("language", "english");
			} else if (numFlag1 == 1) {
				flags [0].GetComponent<Image> ().sprite = flagImage [1];
				flags [1].GetComponent<Image> ().sprite = flagImage [2];
				flags [2].GetComponent<Image> ().sprite = flagImage [0];
				numFlag1 = 2;
				numFlag2 = 0;
				PlayerPrefs.SetString ("language", "spanish");
			} else if (numFlag1 == 2) {
				flags [0].GetComponent<Image> ().sprite = flagImage [2];
				flags [1].GetComponent<Image> ().sprite = flagImage [0];
				flags [2].GetComponent<Image> ().sprite = flagImage [1];
				numFlag1 = 0;
				numFlag2 = 1;
				PlayerPrefs.SetString ("language", "portuguese");
			} 
		}
		
		else if (numFlag == 2) {
			if (numFlag2 == 0) {
				flags [0].GetComponent<Image> ().sprite = flagImage [0];
				flags [1].GetComponent<Image> ().sprite = flagImage [1];
				flags [2].GetComponent<Image> ().sprite = flagImage [2];
				numFlag1 = 1;
				numFlag2 = 2;
				PlayerPrefs.SetString ("language", "english");
			} else if (numFlag2 == 1) {
				flags [0].GetComponent<Image> ().sprite = flagImage [1];
				flags [1].GetComponent<Image> ().sprite = flagImage [2];
				flags [2].GetComponent<Image> ().sprite = flagImage [0];
				numFlag1 = 2;
				numFlag2 = 0;
				PlayerPrefs.SetString ("language", "spanish");
			} else if (numFlag2 == 2) {
				flags [0].GetComponent<Image> ().sprite = flagImage [2];
				flags [1].GetComponent<Image> ().sprite = flagImage [0];
				flags [2].GetComponent<Image> ().sprite = flagImage [1];
				numFlag1 = 0;
				numFlag2 = 1;
				PlayerPrefs.SetString ("language", "portuguese");
			} 
		} 
		
		// The menu and the game are translated again and the menu reset to the journey tab. The
		// calendar group is hidden once more after journeyFunction to be sure it stays closed.
		GameObject.Find ("LanguageScript").gameObject.GetComponent<LanguageScript> ().translateMenu ();
		GameObject.Find ("LanguageScript").gameObject.GetComponent<LanguageScript> ().translateGame ();
		journeyFunction ();
		calendarGroup.SetActive (false);
	}

	/// <summary>
	/// Toggles by activeInHierarchy, which is false when a parent is inactive even if the picker's
	/// own flag is on. In that case the call switches it on rather than off.
	/// </summary>
	public void flagOptionFunction() {
		if (flagOptions.activeInHierarchy) {
			flagOptions.SetActive (false);
		} else {
			flagOptions.SetActive (true);
		}
	}

	/// <summary>
	/// Runs the connectivity check as a coroutine, so the leaderboard action happens a frame or
	/// more later, only after the request finishes.
	/// </summary>
	public void goCheck(int num) {
		StartCoroutine (checkInternetLeaderboard (num));
	}

	/// <summary>
	/// Requests a fixed web page only to learn whether the network answers. num chooses the action:
	/// 0 starts a leaderboard run, 1 shows a reward ad, 2 buys a leaderboard entry. Any other value
	/// only sets "hasEnteredLeaderboard".
	/// </summary>
	IEnumerator checkInternetLeaderboard(int num) {
		
		WWW www = new WWW("http://google.com");
		yield return www;
		// On a network error nothing happens and no flag is written, so the caller gets no
		// feedback.
		if (www.error != null) {
			
		} else {
			PlayerPrefs.SetInt ("hasEnteredLeaderboard", 1);
			if (num == 0) {
				// A run starts only while "PressLeaderboard" is 0. Setting it to 1 blocks a second
				// start and makes Start call ContinueTimer on later loads.
				if (PlayerPrefs.GetInt ("PressLeaderboard") == 0) {
					GameObject.Find ("MainMenuController").GetComponent<MainMenuBtns> ().Play (0);
					PlayerPrefs.SetInt ("PressLeaderboard", 1);
					GameObject.Find ("TimerLeaderboard").GetComponent<TimerLeaderboard>().StartTimer();
				}
			} else if (num == 1) {
				GameObject.Find ("AdHandle").GetComponent<AdManagerScript> ().OnShowRewardAds ("leaderboard");
			} else if (num == 2) {
				GameObject.Find ("JourneyMenuScript").GetComponent<JourneyMenuScript> ().buyForLeaderboard();
			}
		}
	}

	/// <summary>
	/// The three reward buttons stay visible and only change interactability, while the popup
	/// button is shown or hidden outright.
	/// </summary>
	public void showVideoBtns() {
		rewardVidBtn.GetComponent<Button> ().interactable = true;
		menuVidBtn.GetComponent<Button> ().interactable = true;
		gameVidBtn.GetComponent<Button> ().interactable = true;
		popupAdBtn.SetActive (true);
	}

	public void hideVideoBtns() {
		rewardVidBtn.GetComponent<Button> ().interactable = false;
		menuVidBtn.GetComponent<Button> ().interactable = false;
		gameVidBtn.GetComponent<Button> ().interactable = false;
		popupAdBtn.SetActive (false);
	}

	/// <summary>
	/// Adds a fixed 20 coins and refreshes the menu and game labels, but not coinsText in settings,
	/// which OnUpdateTotalCoins updates.
	/// </summary>
	public void updateCoins() {
		PlayerPrefs.SetInt ("totalCoins", PlayerPrefs.GetInt ("totalCoins") + 20);
		menuCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("totalCoins").ToString ();
		gameCoinsText.GetComponent<Text> ().text = PlayerPrefs.GetInt ("totalCoins").ToString ();
	}

	/// <summary>
	/// Forwards kind unchanged to OnShowRewardAds. checkInternetLeaderboard passes "leaderboard"
	/// the same way.
	/// </summary>
	public void loadRewardsVideo(string kind) {
		GameObject.Find ("AdHandle").GetComponent<AdManagerScript> ().OnShowRewardAds (kind);
	}

	public void showGooglePlayLogin() {
		googlePlayLogin.SetActive (true);
	}

	public void hideGooglePlayLogin() {
		googlePlayLogin.SetActive (false);
	}

	public void showLeaderboard() {
		GameObject.Find ("GameServices").GetComponent<LoginScript> ().OnShowLeaderBoard ();
	}
		
	/// <summary>
	/// Shows "+" followed by the given seconds, for example "+5" for time 5, as a new label under
	/// the canvas.
	/// </summary>
	public void showAddedSeconds(int time) {
		if (addedSecondsLeaderboard != null) {

			// Removes the previous label so only one "+seconds" text is on screen at a time.
			Destroy (addedSeconds);

			addedSeconds = Instantiate (addedSecondsLeaderboard);
			// Passing false to SetParent keeps the prefab's local position and scale inside the
			// canvas instead of preserving its world placement.
			addedSeconds.transform.SetParent (canvas.transform, false);

			addedSeconds.GetComponent<Text> ().text = "+" + time;

			print ("it went here sa addedTimer");
		} else {
			addedSeconds = Instantiate (addedSecondsLeaderboard);
			addedSeconds.transform.SetParent (canvas.transform, false);

			addedSeconds.GetComponent<Text> ().text = "+" + time;

			print ("it went here sa addedTimer null");
		}
	}
}
