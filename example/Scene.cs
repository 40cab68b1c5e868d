/*
 * Builds the whole scene in code. A few small helpers create named GameObjects under a parent, set
 * whether each starts active, and add the one component a caller needs. Build then lays out the
 * camera, the root script holders, a Canvas with the MAIN_MENU and GAME_PLAY panels, and their
 * labels, buttons and pop-ups. As it creates each object, it assigns that object to the public
 * fields of the scripts. Several parallel tables are indexed together: the category tables, the
 * word sizes, and the label names with their parents. Any change to one table must keep the others
 * the same length and order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene the Unity editor would load: every object the scripts find by name or get through
/// their Inspector fields, with the components and arrays they use. Art is a blank named sprite.
/// Script holders found with GameObject.Find are roots, so they stay active while a panel hides.
/// </summary>
public static partial class Scene {

	/// <summary>
	/// Every object Build makes starts here. Parenting uses SetParent with worldPositionStays
	/// false, so the child keeps its local transform.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool active = true) {
		GameObject go = new GameObject(name);
		// With no parent the object becomes a scene root, which is where the script holders that
		// other scripts look up by name are placed.
		if (parent != null)
			go.transform.SetParent(parent.transform, false);
		// The flag is set after parenting. An object saved inactive stays hidden even when its
		// panel shows, until a script activates it.
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// Returns the component rather than the object, so callers can set its fields at once and
	/// reach the object through gameObject.
	/// </summary>
	static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component {
		return Obj(name, parent, active).AddComponent<T>();
	}

	/// <summary>
	/// Returns the object, not the Text. Callers that need the Text fetch it with
	/// GetComponent&lt;Text&gt;, as the leaderboard clock does.
	/// </summary>
	static GameObject Label(string name, GameObject parent, bool active = true) {
		return Add<Text>(name, parent, active).gameObject;
	}

	static GameObject Img(string name, GameObject parent, bool active = true) {
		return Add<Image>(name, parent, active).gameObject;
	}

	// A button: an Image and a Button, with its label on a child "Text" when asked.
	static GameObject Btn(string name, GameObject parent, bool label = false, bool active = true) {
		// The Image goes on first, then the Button, so each button object carries both components.
		GameObject go = Img(name, parent, active);
		go.AddComponent<Button>();
		// The label child is named "Text" so that transform.Find("Text") can fetch it later, as
		// the exit pop-up's yes and no labels are fetched for the language list.
		if (label)
			Label("Text", go);
		return go;
	}

	/// <summary>
	/// Only the name is set. Commands.PrintBoard reads a gem's sprite name, so names are what these
	/// sprites carry.
	/// </summary>
	static Sprite Spr(string name) {
		return new Sprite { name = name };
	}

	/// <summary>
	/// The index is appended to the base name: Sprs("beaker", 7) gives beaker0 through beaker6.
	/// </summary>
	static Sprite[] Sprs(string name, int n) {
		return Many(n, i => Spr(name + i));
	}

	/// <summary>
	/// Calls make with 0 through n-1 in order, so array index and creation order match; n = 0
	/// yields an empty array.
	/// </summary>
	static T[] Many<T>(int n, Func<int, T> make) {
		return Enumerable.Range(0, n).Select(make).ToArray();
	}

	// Category order of JourneyMenuScript; the modes follow MainMenuBtns' tables without the "-".
	static string[] categoryNames = { "Beginning", "Animals", "Sports", "TheOne", "Languages", "Mix", "Fruits", "House", "Numbers", "Trees", "Countries" };
	/// <summary>
	/// The resource name for each category index, loaded into MainMenuBtns.files in the same order.
	/// Mix and Numbers each appear twice.
	/// </summary>
	static string[] categoryFiles = { "Mix", "Animals", "Sports", "Numbers", "Languages", "Mix", "Fruits", "House", "Numbers", "Trees", "Countries" };
	/// <summary>
	/// The amount each category box costs. Index 0 (Beginning) is free.
	/// </summary>
	static int[] categoryCost = { 0, 20, 25, 25, 50, 50, 75, 100, 100, 125, 150 };
	/// <summary>
	/// One string per category. Each is split on spaces into one mode per level, and the word count
	/// becomes the level count: the first string has 4 words, so Beginning has 4 levels.
	/// </summary>
	static string[] categoryModes = {
		"normal blitz shuffle rush",
		"normal blitz shuffle blitz shuffle normal normal shuffle shuffle normal",
		"blitz shuffle blitz normal shuffle normal blitz rush blitz normal",
		"normal shuffle blitz normal blitz shuffle rush normal shuffle normal",
		"blitz rush shuffle rush blitz shuffle blitz normal blitz rush normal shuffle shuffle blitz rush",
		"rush blitz shuffle rush blitz shuffle normal blitz rush blitz normal shuffle shuffle blitz rush",
		"rush normal rush blitz normal blitz shuffle rush shuffle normal shuffle rush blitz normal rush blitz shuffle rush normal normal",
		"blitz normal rush shuffle blitz rush normal rush blitz shuffle rush shuffle normal rush shuffle blitz shuffle shuffle blitz normal",
		"shuffle rush blitz normal shuffle shuffle normal rush rush blitz normal rush shuffle rush blitz",
		"shuffle blitz normal rush shuffle blitz rush rush blitz normal rush normal normal shuffle shuffle rush normal normal blitz shuffle",
		"rush rush normal shuffle blitz rush blitz normal shuffle shuffle rush normal blitz shuffle rush shuffle blitz blitz normal rush" };

	/// <summary>
	/// Program.Main hands this method to Host.SetSceneBuilder before Host.LoadScene, so the scene
	/// is built here.
	/// </summary>
	public static void Build() {
		GameObject cam = Obj("Main Camera");
		// The MainCamera tag is what lets Camera.main find this camera.
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -10);
		// Commands.Touch converts world points to pixels from this size and position: with size 5,
		// one world unit is Screen.height / 10 pixels, and the camera's x and y map to the screen
		// centre.
		cam.AddComponent<Camera>().orthographicSize = 5;

		// Script holders, in the order their Awake and Start run.
		Add<Database>("Database");
		Add<Game_Manager>("Game_Manager");
		ParticleManager particles = Add<ParticleManager>("ParticleManager");
		AdManagerScript ads = Add<AdManagerScript>("AdHandle");
		LoginScript login = Add<LoginScript>("GameServices");
		FacebookScript facebook = Add<FacebookScript>("FacebookScript");
		TwitterScript twitter = Add<TwitterScript>("TwitterScript");
		CompleteProject.Purchaser purchaser = Add<CompleteProject.Purchaser>("Purchaser");
		TimerLeaderboard timerLeaderboard = Add<TimerLeaderboard>("TimerLeaderboard");
		Loader loader = Add<Loader>("Loader");
		LanguageScript lang = Add<LanguageScript>("LanguageScript");
		JourneyMenuScript journey = Add<JourneyMenuScript>("JourneyMenuScript");
		MainMenuBtns ctrl = Add<MainMenuBtns>("MainMenuController");
		MainMenuScript mms = Add<MainMenuScript>("MainMenuScript");
		// After MainMenuScript, whose Start hides the banner that a first start shows.
		PopUpScript pop = Add<PopUpScript>("PopUpsScript");
		SettingControllerScript setting = Add<SettingControllerScript>("SettingControllerScript");
		Add<MainMenuExit>("MainMenuExit");
		Add<StartAppBackPlugin>("StartAppBackPlugin");

		// Loader starts disabled. GamePlayController still finds it by name and calls callStart on
		// it directly.
		loader.enabled = false;
		// Each particle is spawned from a prefab made of a bare object.
		particles.particle = Host.Prefab(Obj("Particle"));
		ads.gameId = "1234567";
		// Ads run in test mode.
		ads.testMode = true;
		login.leaderboardId = "leaderboard_infinite";
		login.achievements = Many(30, i => "achievement_" + i);
		facebook.App_Store_Link_Android = twitter.App_Store_Link_Android = "https://play.google.com/store/apps/details?id=com.example.wordsearch";
		facebook.App_Store_Link_IOS = twitter.App_Store_Link_IOS = "https://itunes.apple.com/app/id000000000";
		twitter.Twitter_NameParameter = "Word Search";
		twitter.Twitter_Discription = "Find the hidden words!";
		purchaser.smallCoins_Id = "coins_small";
		purchaser.normalCoins_Id = "coins_normal";
		purchaser.bagCoins_Id = "coins_bag";
		purchaser.pileCoins_Id = "coins_pile";

		GameObject canvas = Obj("Canvas");
		GameObject menu = Obj("MAIN_MENU", canvas);
		// GAME_PLAY is saved inactive, so GamePlayController's Awake and OnEnable run only when
		// the menu first shows it. No round starts at load.
		GameObject game = Obj("GAME_PLAY", canvas, false);

		// Sound: the AudioSources sit on the MainMenuScript holder's children.
		mms.canvas = canvas;
		// A single AudioSource is shared by MainMenuScript and SettingControllerScript, so music
		// settings made through either act on the same source.
		mms.musicAudio = setting.musicAudio = Add<AudioSource>("MusicAudio", mms.gameObject);
		mms.clickAudio = Add<AudioSource>("ClickAudio", mms.gameObject);
		mms.gameFXAudio = Add<AudioSource>("GameFXAudio", mms.gameObject);
		mms.addFXAudio = Add<AudioSource>("AddFXAudio", mms.gameObject);
		mms.addFXAudio2 = Add<AudioSource>("AddFXAudio2", mms.gameObject);
		mms.backMusic = new[] { "menuMusic", "gameMusic" }.Select(n => new AudioClip { name = n }).ToArray();
		// The clip names match the keys that GamePlayController passes to soundEffectsFunction,
		// such as wordFound and gameOver.
		mms.soundEffects = new[] { "letter", "wordFound", "wrongWord", "unused", "gameOver", "levelEnded", "certificate", "chalk" }.Select(n => new AudioClip { name = n }).ToArray();
		mms.GplayAppBundleID = "com.example.wordsearch";
		mms.iOSAppID = "000000000";
		mms.titleApp = "Word Search";
		mms.emailString = "feedback@example.com";

		// The menu's top bar, tabs and settings.
		// One coin count on the menu: Start and a paid pack refresh it as coinsText, a video as menuCoinsText.
		mms.coinsText = mms.menuCoinsText = Label("Coins", menu);
		mms.chalkText = journey.chalkText = Label("Chalk", menu);
		mms.totalLettersText = Label("Letters", menu);
		// Each tab holds its label and its two buttons, plain and highlighted ("Hi").
		GameObject[] tabs = { Obj("JourneyTab", menu), Obj("InstantTab", menu), Obj("AwardsTab", menu), Obj("ShopTab", menu) };
		foreach (GameObject tab in tabs)
			Label("Text", tab);
		// Journey is saved highlighted and the other three tabs plain. Each pair has exactly one
		// active button.
		mms.journeyBtn = Btn("JourneyBtn", tabs[0], false, false);
		mms.journeyBtnHi = Btn("JourneyBtnHi", tabs[0]);
		mms.instantBtn = Btn("InstantBtn", tabs[1]);
		mms.instantBtnHi = Btn("InstantBtnHi", tabs[1], false, false);
		mms.awardsBtn = Btn("AwardsBtn", tabs[2]);
		mms.awardsBtnHi = Btn("AwardsBtnHi", tabs[2], false, false);
		mms.shopBtn = Btn("ShopBtn", tabs[3]);
		mms.shopBtnHi = Btn("ShopBtnHi", tabs[3], false, false);
		GameObject settings = mms.settingsGroup = Obj("SettingsGroup", menu, false);
		mms.soundOnBtn = Btn("SoundOnBtn", settings);
		mms.soundOffBtn = Btn("SoundOffBtn", settings);
		setting.musicOff = Btn("MusicOffBtn", settings);
		setting.musiOn = Btn("MusicOnBtn", settings);
		// Three flags match the three flag sprites. Flag0 sits in the settings, and the other two
		// sit inside the hidden FlagOptions.
		mms.flags = new GameObject[3];
		mms.flags[0] = Btn("Flag0", settings);
		mms.flagOptions = Obj("FlagOptions", settings, false);
		mms.flags[1] = Btn("Flag1", mms.flagOptions);
		mms.flags[2] = Btn("Flag2", mms.flagOptions);
		mms.flagImage = new[] { Spr("english"), Spr("spanish"), Spr("portuguese") };
		mms.googlePlayLogin = Btn("GooglePlayLogin", menu, false, false);

		// Journey tab: the category boxes, the level list and the calendar.
		GameObject journeyGroup = mms.journeyGroup = Obj("JourneyGroup", menu);
		GameObject journeyTitle = Label("JourneyTitle", journeyGroup);
		GameObject categories = journey.categoryPanel = Obj("CategoryPanel", journeyGroup);
		// Index i reads all four category tables, so each must hold 11 entries in the same order
		// as categoryNames.
		journey.mainBtnLevel = Many(11, i => {
			GameObject box = Btn(categoryNames[i] + "Box", categories);
			box.AddComponent<Animator>();
			Img("letterImg", box, false);
			Label("Name", box);
			buttonParams p = box.AddComponent<buttonParams>();
			p.gameName = categoryNames[i];
			p.gameMode = categoryModes[i].Split(' ');
			// The level count is the split length, e.g. 15 for Languages.
			p.numLevels = p.gameMode.Length;
			p.amount = categoryCost[i];
			return box;
		});
		GameObject levels = mms.journeyLevels = journey.journeyPanel = Obj("JourneyLevels", journeyGroup, false);
		GameObject levelLabel = Label("LevelLabel", levels);
		GameObject backLevels = Label("BackLevels", levels);
		GameObject scroll = Add<ScrollRect>("LevelScroll", levels).gameObject;
		// Twenty level buttons, as many as the longest mode strings (Fruits, House, Trees and
		// Countries each have 20 modes). Each button has the same four children.
		journey.btnLevel = Many(20, i => {
			GameObject b = Btn("Level" + (i + 1), scroll);
			Label("levelText", b);
			Label("bestTime", b);
			Img("gameMode", b);
			Img("beaker", b);
			return b;
		});
		GameObject calendar = mms.calendarGroup = journey.calendarPanel = Obj("CalendarPanel", journeyGroup, false);
		// Index 3 is named LeaderboardClock. Its Text also serves as TimerLeaderboard's clock, so
		// one label shows both.
		lang.calendarTexts = Many(11, i => Label(i == 3 ? "LeaderboardClock" : "CalendarText" + i, calendar));
		timerLeaderboard.Clock = lang.calendarTexts[3].GetComponent<Text>();
		lang.month = Label("Month", calendar);
		lang.day = Label("Day", calendar);
		mms.menuVidBtn = Btn("CalendarVideoBtn", calendar);
		GameObject backCalendar = Label("BackCalendar", calendar);
		// Each of the eleven letter tables below holds seven sprites, the same count as the beaker
		// and locked tables.
		journey.gameModeImg = Sprs("gameMode", 4);
		journey.beakerImg = Sprs("beaker", 7);
		journey.lockedCategories = Sprs("locked", 7);
		journey.openedCategories = Spr("opened");
		journey.firstLetter = Sprs("W", 7);
		journey.secondLetter = Sprs("O", 7);
		journey.thirdLetter = Sprs("R", 7);
		journey.fourthLetter = Sprs("D", 7);
		journey.fifthLetter = Sprs("dash", 7);
		journey.sixthLetter = Sprs("R2_", 7);
		journey.seventhLetter = Sprs("O2_", 7);
		journey.eighthLetter = Sprs("C", 7);
		journey.ninthLetter = Sprs("K", 7);
		journey.tenthLetter = Sprs("E", 7);
		journey.eleventhLetter = Sprs("R3_", 7);

		// Instant tab: the option labels and the play and random buttons. The tabs are saved active, as
		// LanguageScript.Start reaches their labels before MainMenuScript.Start opens one tab.
		GameObject instant = mms.instantGroup = Obj("InstantGroup", menu);
		// InstantOptions sits on the group itself, not on a child.
		instant.AddComponent<InstantOptions>();
		GameObject instantTitle = Label("InstantTitle", instant);
		// Four plain labels followed by two labelled buttons, six entries in all.
		lang.instantObjects = new[] { Label("SizesLabel", instant), Label("WordsLabel", instant), Label("DifficultyLabel", instant),
			Label("TypeLabel", instant), Btn("InstantPlayBtn", instant, true), Btn("InstantRandomBtn", instant, true) };

		// Awards tab: 33 buttons, each with its percentage and check mark.
		GameObject awards = mms.awardsGroup = Obj("AwardsGroup", menu);
		// Each award keeps its check mark as an inactive child named Checked.
		mms.awardsButtons = Many(33, i => {
			GameObject a = Img("Award" + i, awards);
			Label("Percent", a);
			Obj("Checked", a, false);
			return a;
		});

		// Shop tab: four coin packs and the video.
		GameObject shop = mms.shopGroup = Obj("ShopGroup", menu);
		// The same five names are reused with a "Game" prefix for the gameplay shop. Index 4 is
		// the video button in both shops.
		string[] packs = { "ShopSmall", "ShopNormal", "ShopBag", "ShopPile", "ShopVideo" };
		lang.shopButtons = Many(5, i => Btn(packs[i], shop));
		mms.rewardVidBtn = lang.shopButtons[4];
		lang.shopImages = Sprs("shop", 15);

		// Menu pop-ups and tutorials.
		lang.languagePopUp = Obj("LanguagePopUp", menu);
		// The menu's pop-up script and the journey script share the same no-coins pop-up object.
		GameObject noCoins = pop.NoCoinsForLevelPopUp = journey.NoCoinsForLevelPopUp = Obj("NoCoinsPopUp", menu, false);
		mms.popupAdBtn = Btn("NoCoinsVideoBtn", noCoins);
		pop.calendarGuide = Obj("CalendarGuide", menu, false);
		lang.calendarInsObj = Label("CalendarGuideText", pop.calendarGuide);
		// Six journey guides, all hidden. Index 4 holds the guide's Beginning copy built next.
		pop.instructionsJourney = lang.journeyInstructions = Many(6, i => Label("JourneyGuide" + i, menu, false));
		// The guide's copy of the Beginning box, with its name and "TAP HERE".
		GameObject beginningName = Label("BeginningName", pop.instructionsJourney[4]);
		GameObject tapHere = Label("TapHere", pop.instructionsJourney[4]);
		pop.instructionsInstant = lang.instantInstructions = Many(2, i => Label("InstantGuide" + i, menu, false));
		// Both instant guides get their own Play and Random labels. All four go into the language
		// list below.
		GameObject[] playRandom = { Label("PlayText", pop.instructionsInstant[0]), Label("RandomText", pop.instructionsInstant[0]),
			Label("PlayText", pop.instructionsInstant[1]), Label("RandomText", pop.instructionsInstant[1]) };

		// Pop-ups over either panel, straight on the canvas.
		mms.splashScreen = Add<SplashScreen>("SplashScreen", canvas).gameObject;
		GameObject exit = pop.exitPopUp = Obj("ExitPopUp", canvas, false);
		GameObject exitQuestion = Label("ExitQuestion", exit);
		pop.exitYesBtn = Btn("ExitYesBtn", exit, true);
		pop.exitNoBtn = Btn("ExitNoBtn", exit, true);
		pop.beginningCompletePopUp = Obj("BeginningCompletePopUp", canvas, false);
		GameObject beginningTitle = Label("CategoryTitle", pop.beginningCompletePopUp);

		// The certificate is built as a root with no parent, then turned into a prefab with its
		// children named for lookup.
		GameObject cert = Obj("CertificatePopUp");
		Img("KindCert", cert);
		Btn("CloseAwardBtn", cert);
		Btn("FacebookImg", cert);
		Btn("TwitterImg", cert);
		pop.certificatePopUp = Host.Prefab(cert);
		pop.certificates = Sprs("certificate", 30);
		pop.canvas = canvas;
		pop.achievementsSend = login;
		// A null parent makes this label a root before it becomes the prefab for the added-seconds
		// display.
		mms.addedSecondsLeaderboard = Host.Prefab(Label("AddedSeconds", null));

		// Twenty-one entries, with each tab object listed twice in a row. The exit buttons
		// contribute their "Text" children, which exist because those buttons were made with
		// labels.
		lang.menuButtons = new[] { tabs[0], tabs[0], tabs[1], tabs[1], tabs[2], tabs[2], tabs[3], tabs[3], journeyTitle, instantTitle,
			beginningName, beginningTitle, levelLabel, tapHere, pop.exitYesBtn.transform.Find("Text").gameObject,
			pop.exitNoBtn.transform.Find("Text").gameObject, exitQuestion, playRandom[0], playRandom[1], playRandom[2], playRandom[3] };
		// The same array as the journey boxes, not a copy of it.
		lang.categories = journey.mainBtnLevel;
		lang.backButtons = new[] { backLevels, backCalendar };

		// The gameplay panel: the round, the board, the word labels and the game pop-ups.
		GameObject controller = Obj("GamePlayController", game);
		// GamePlayController.Awake gets Timer from its own object and finds Board by name, then
		// reads the colour of levelOneWords[0]. Timer must sit on this object, and the word labels
		// must exist before GAME_PLAY first activates.
		Timer timer = controller.AddComponent<Timer>();
		GamePlayController play = controller.AddComponent<GamePlayController>();
		GameObject boardObj = Obj("Board", game);
		boardObj.AddComponent<PlaceWords>();
		Board board = boardObj.AddComponent<Board>();
		board.mainSetupboard = ctrl;
		// Every gem on the board is made from the prefab that GemPrefab builds.
		board.gemPrefab = GemPrefab();
		// Unity's serializer leaves no public list null.
		board.WordsText = new List<Text>();
		board.wordCompleted = new List<string>();
		board.letters = new List<string>();
		board.numbers = new List<string>();
		// Fourteen characters give two sprite lists in the same order, one under alphabets/ and
		// one under green/.
		board.specialCharacters = "àáâãéêíñóôõüúç".Select(c => Spr("alphabets/" + c)).ToList();
		board.specialCharactersHighlighted = "àáâãéêíñóôõüúç".Select(c => Spr("green/" + c)).ToList();
		GameObject words = board.WordsCollector = Obj("WordsCollector", game);
		// The word group that the wordGroup pref selects: group g holds sizes[g] labels. For
		// example, group 2 holds Word1 to Word16 under Words16.
		int[] sizes = { 9, 12, 16, 20, 25 };
		// Every group starts hidden.
		ctrl.wordVariables = Many(5, g => Obj("Words" + sizes[g], words, false));
		Text[][] labels = Many(5, g => Many(sizes[g], i => Add<Text>("Word" + (i + 1), ctrl.wordVariables[g])));
		board.levelOneWords = labels[0];
		board.levelTwoWords = labels[1];
		board.levelThreeWords = labels[2];
		board.levelFourWords = labels[3];
		board.levelFiveWords = labels[4];

		GameObject hud = Obj("HUD", game);
		timer.Clock = Add<Text>("Clock", hud);
		board.WORD = Add<Text>("WORD", hud);
		board.Words_To_Find_Text = Add<Text>("WordsToFind", hud);
		play.rushText = Add<Text>("RushTimer", hud);
		mms.gameCoinsText = Label("GameCoins", hud);
		ctrl.typeGameObject = Img("TypeIcon", hud);
		ctrl.kindGame = Img("KindIcon", hud);
		ctrl.typeGameImg = Sprs("typeGame", 5);
		ctrl.kindGameImg = Sprs("kindGame", 3);
		// Loads one asset per category in categoryNames order. An asset that is not a TextAsset
		// comes out as null.
		ctrl.files = categoryFiles.Select(f => Resources.Load(f) as TextAsset).ToList();
		ctrl.MainMenuAnim = menu.AddComponent<Animator>();
		ctrl.GAME_PLAY = game;
		ctrl.MAIN_MENU = menu;

		// The game's labels, in LanguageScript's order, each in the panel that shows it.
		GameObject shopGame = Obj("GameShop", game, false);
		// Gameplay's own copy of the five shop buttons, with the video at index 4.
		lang.shopButtonsGame = Many(5, i => Btn("Game" + packs[i], shopGame));
		mms.gameVidBtn = lang.shopButtonsGame[4];
		// The level-info pop-up hangs under the menu, even though its labels are listed among the
		// game's labels.
		GameObject info = Obj("LevelInfoPopUp", menu, false);
		GameObject done = play.levelCompletePopUp = Obj("LevelCompletePopUp", game, false);
		play.timeText = Add<Text>("Time", done);
		play.bestTimeText = Add<Text>("BestTime", done);
		play.chalkWonText = Add<Text>("ChalkWon", done);
		ctrl.typeGameObject2 = Img("TypeIcon", done);
		GameObject letter = play.letterPopUp = Obj("LetterPopUp", game, false);
		GameObject over = play.gameOverPopUp = Obj("GameOverPopUp", game, false);
		// GamePlayController shows one of these two button sets according to the mode: add-time
		// for blitz, revive-word for rush.
		play.addTimeBtns = Obj("AddTimeBtns", over);
		play.reviveWordBtns = Obj("ReviveWordBtns", over);
		// The pause pop-up is GamePlayController.exitPopUp. While it is active, Board ignores
		// touches.
		GameObject pause = play.exitPopUp = Obj("PausePopUp", game, false);
		mms.soundOnBtnPause = Btn("SoundOnBtnPause", pause);
		mms.soundOffBtnPause = Btn("SoundOffBtnPause", pause);
		mms.soundOnBtnExit = Btn("SoundOnBtnExit", exit);
		mms.soundOffBtnExit = Btn("SoundOffBtnExit", exit);
		GameObject rate = Obj("RatePopUp", game, false);
		// Parallel to named below, so both arrays need 29 entries. Label i is created under at[i]:
		// entry 11 puts NextText under the level-complete pop-up, and entry 12 puts a second
		// NextText under the letter pop-up.
		GameObject[] at = { hud, hud, hud, shopGame, shopGame, shopGame, info, info, info, info, info, done, letter, done, done, letter,
			over, over, play.reviveWordBtns, play.addTimeBtns, play.reviveWordBtns, play.addTimeBtns, pause, pause, pause, pause, rate, rate, rate };
		string[] named = { "ShuffleText", "TimeText", "HintText", "ShuffleText", "TimeText", "HintText", "PlayText", "SizeText", "WordsText",
			"BestTimeText", "TimeLimitText", "NextText", "NextText", "ReplayText", "QuitText", "LetterUnlockedText", "QuitText", "ReplayText",
			"ReviveVideoText", "AddTimeVideoText", "ReviveCoinsText", "AddTimeCoinsText", "ReplayText", "QuitText", "SoundOnText",
			"SoundOffText", "NeverText", "LaterText", "NowText" };
		// The count must equal the length of both arrays, or an index runs past their end.
		lang.gameObjects = Many(29, i => Label(named[i], at[i]));

		// The game's guides: three steps, the mode pop-ups, the level-end guide and the missing letters.
		pop.instructionsGame = Many(3, i => Label("GameGuide" + i, game, false));
		pop.normalModePopup = Label("NormalModePopUp", game, false);
		pop.blitzModePopup = Label("BlitzModePopUp", game, false);
		pop.shuffleModePopup = Label("ShuffleModePopUp", game, false);
		pop.rushModePopup = Label("RushModePopUp", game, false);
		// The pop-up script and LanguageScript share one missing-letters guide.
		pop.missingGuide = lang.missingLettersPopUp = Label("MissingGuide", game, false);
		pop.leaderboardStartPopup = lang.leaderboardInstruction = Label("LeaderboardGuide", game, false);
		// Nine guides, with the level-complete guide created inline here under the level-complete
		// pop-up.
		lang.gameInstructions = new[] { pop.instructionsGame[0], pop.instructionsGame[1], pop.instructionsGame[2], pop.normalModePopup,
			Label("LevelCompleteGuide", done, false), pop.blitzModePopup, pop.shuffleModePopup, pop.rushModePopup, pop.missingGuide };
	}
}
