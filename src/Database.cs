/*
 * Stores and resets the game's persistent settings, progress counters, best times and trophy
 * flags, all as named PlayerPrefs entries; the component itself holds no fields. On Awake,
 * createValues runs once per loaded instance: most keys get a default only when they are absent,
 * so saved progress survives, while a small group of leaderboard and one-shot flags is set back to
 * 0 whenever it already exists. deleteValues writes the same defaults to every key with no checks,
 * which returns the listed keys to a first-launch state. Keys are built by joining a category name
 * and an index, so both methods must use matching names, loop bounds, value types and defaults.
 * Keys that neither method lists are left alone.
 */
using UnityEngine;




/// <summary>
/// All state is kept in PlayerPrefs under string keys; other scripts read these same names, so
/// renaming a key here without changing the readers leaves them reading an absent key.
/// </summary>
public class Database : MonoBehaviour {


	



	// Use this for initialization
	void Start () {
		
	}

    /// <summary>
    /// Unity runs Awake on every active object in a scene before any Start, so defaults written
    /// here already exist when other components read them in their own Start.
    /// </summary>
    void Awake()
    {
		// Runs on every load of this component, not only the first launch, so the unconditional
		// resets inside createValues repeat each time a scene holding this object loads.
		createValues();
	}


	/// <summary>
	/// Overwrites every listed key with its default, whether or not it exists. It must cover the
	/// same keys, types and defaults as createValues; a key added to only one of them is either
	/// never reset or never given a default.
	/// </summary>
	public void deleteValues(){
		// These six leaderboard values are zeroed with no checks here; createValues also zeroes
		// them, but only when they already exist.
		PlayerPrefs.SetInt("hasEnteredLeaderboard", 0);
		PlayerPrefs.SetInt("missingWord", 0);
		PlayerPrefs.SetInt("leaderboardLevel", 0);
		PlayerPrefs.SetInt("leaderboardRow", 0);
		PlayerPrefs.SetInt("leaderboardCol", 0);
		PlayerPrefs.SetInt("leaderboardScore", 0);

		PlayerPrefs.SetInt("languagePopUp", 0);
		// Language is stored as a string, and the text must match what the readers compare
		// against; "english" is the value a fresh install starts with.
		PlayerPrefs.SetString("language", "english");
		PlayerPrefs.SetInt("splashScreenDone", 0);
		PlayerPrefs.SetInt("firstEnteredGame", 0);
		// kindGame and the other string keys below are read with GetString, so writing them with
		// SetInt would leave the string getters returning their fallback.
		PlayerPrefs.SetString("kindGame", "journey");
        PlayerPrefs.SetInt("totalCoins", 0);
        PlayerPrefs.SetInt("totalChalk", 0);
        PlayerPrefs.SetInt("totalLetters", 0);
        PlayerPrefs.SetInt("currentLevel", 0);
        PlayerPrefs.SetString("characters", "alpha");
        PlayerPrefs.SetString("scene", "menu");
        // Time is kept as text in minutes and seconds form, not as a number of seconds, so any
        // code summing times must parse this string first.
        PlayerPrefs.SetString("gameTime", "00:00");
		PlayerPrefs.SetString ("lastSceneFromGame", "journeyCategory");
        PlayerPrefs.SetInt("completedCategory", 0);
        PlayerPrefs.SetInt("infinitePopUpDone", 0);
        PlayerPrefs.SetInt("calendarInsDone", 0);
		PlayerPrefs.SetInt("missingIsDone", 0);
        PlayerPrefs.SetInt("addCoinsCalled", 0);
		PlayerPrefs.SetInt ("sound", 0);
		// Writes coinsCollected0 through coinsCollected10, eleven keys, because the bound is
		// exclusive: i runs from 0 to 10.
		for (int i = 0; i < 11; i++){
			PlayerPrefs.SetInt("coinsCollected" + i, 0);
		}

		// The grid size is the string "6x6", not two integers; readers split or compare the text.
		PlayerPrefs.SetString ("grid", "6x6");
		PlayerPrefs.SetString ("category", "beginning");
		PlayerPrefs.SetString ("journeyDirection", "hv");


		// Each journey category gets four keys per index: a BTJourney value, a Beaker count, a
		// Stage count and a Recorded flag. Beginning has 4 indices (0 to 3); for i = 2 the keys
		// are BTJourneyBeginning2, BeakerBeginning2, StageBeginning2 and BeginningRecorded2.
		for (int i = 0; i < 4; i++){
			// BTJourney values start at 10000 instead of 0, unlike every other counter in this
			// method; createValues uses the same starting value, and both must change together.
			PlayerPrefs.SetInt("BTJourneyBeginning" + i, 10000);
			PlayerPrefs.SetInt("BeakerBeginning" + i, 0);
			PlayerPrefs.SetInt("StageBeginning" + i, 0);
			// The Recorded flag is the string "false", not an int or bool, so readers have to
			// compare with the exact lowercase text.
			PlayerPrefs.SetString("BeginningRecorded" + i, "false");
		}


		// Animals, Sports and TheOne each use 10 indices (0 to 9); these bounds must equal the
		// loop bounds in createValues or some indices are never reset.
		for (int i = 0; i < 10; i++){

			PlayerPrefs.SetInt("BTJourneyAnimals" + i, 10000);
			PlayerPrefs.SetInt("BeakerAnimals" + i, 0);
			PlayerPrefs.SetInt("StageAnimals" + i, 0);

			PlayerPrefs.SetString("AnimalsRecorded" + i, "false");
		}

		for (int i = 0; i < 10; i++){
			PlayerPrefs.SetInt("BTJourneySports" + i, 10000);
			PlayerPrefs.SetInt("BeakerSports" + i, 0);
			PlayerPrefs.SetInt("StageSports" + i, 0);
			PlayerPrefs.SetString("SportsRecorded" + i, "false");
		}

		for (int i = 0; i < 10; i++){
			PlayerPrefs.SetInt("BTJourneyTheOne" + i, 10000);
			PlayerPrefs.SetInt("BeakerTheOne" + i, 0);
			PlayerPrefs.SetInt("StageTheOne" + i, 0);
			PlayerPrefs.SetString("TheOneRecorded" + i, "false");
		}


		// Languages, Mix and Numbers use 15 indices (0 to 14).
		for (int i = 0; i < 15; i++){
			PlayerPrefs.SetInt("BTJourneyLanguages" + i, 10000);
			PlayerPrefs.SetInt("BeakerLanguages" + i, 0);
			PlayerPrefs.SetInt("StageLanguages" + i, 0);
			PlayerPrefs.SetString("LanguagesRecorded" + i, "false");
		}

		for (int i = 0; i < 15; i++){
			PlayerPrefs.SetInt("BTJourneyMix" + i, 10000);
			PlayerPrefs.SetInt("BeakerMix" + i, 0);
			PlayerPrefs.SetInt("StageMix" + i, 0);
			PlayerPrefs.SetString("MixRecorded" + i, "false");
		}


		// Fruits, House, Trees and Countries use 20 indices (0 to 19), the largest category size
		// here.
		for (int i = 0; i < 20; i++){
			PlayerPrefs.SetInt("BTJourneyFruits" + i, 10000);
			PlayerPrefs.SetInt("BeakerFruits" + i, 0);
			PlayerPrefs.SetInt("StageFruits" + i, 0);
			PlayerPrefs.SetString("FruitsRecorded" + i, "false");
		}

		for (int i = 0; i < 20; i++){
			PlayerPrefs.SetInt("BTJourneyHouse" + i, 10000);
			PlayerPrefs.SetInt("BeakerHouse" + i, 0);
			PlayerPrefs.SetInt("StageHouse" + i, 0);
			PlayerPrefs.SetString("HouseRecorded" + i, "false");
		}

		for (int i = 0; i < 15; i++){
			PlayerPrefs.SetInt("BTJourneyNumbers" + i, 10000);
			PlayerPrefs.SetInt("BeakerNumbers" + i, 0);
			PlayerPrefs.SetInt("StageNumbers" + i, 0);
			PlayerPrefs.SetString("NumbersRecorded" + i, "false");
		}


		for (int i = 0; i < 20; i++){
			PlayerPrefs.SetInt("BTJourneyTrees" + i, 10000);
			PlayerPrefs.SetInt("BeakerTrees" + i, 0);
			PlayerPrefs.SetInt("StageTrees" + i, 0);
			PlayerPrefs.SetString("TreesRecorded" + i, "false");
		}


		for (int i = 0; i < 20; i++){
			PlayerPrefs.SetInt("BTJourneyCountries" + i, 10000);
			PlayerPrefs.SetInt("BeakerCountries" + i, 0);
			PlayerPrefs.SetInt("StageCountries" + i, 0);
			PlayerPrefs.SetString("CountriesRecorded" + i, "false");
        }


		// Every one of the eleven categories, Beginning included, has a Level and a LevelFinished
		// pair, both reset to 0.
		PlayerPrefs.SetInt("BeginningLevel", 0);
		PlayerPrefs.SetInt("BeginningLevelFinished", 0);
        PlayerPrefs.SetInt("AnimalsLevel", 0);
		PlayerPrefs.SetInt("AnimalsLevelFinished", 0);
        PlayerPrefs.SetInt("SportsLevel", 0);
		PlayerPrefs.SetInt("SportsLevelFinished", 0);
        PlayerPrefs.SetInt("TheOneLevel", 0);
		PlayerPrefs.SetInt("TheOneLevelFinished", 0);
        PlayerPrefs.SetInt("LanguagesLevel", 0);
		PlayerPrefs.SetInt("LanguagesLevelFinished", 0);
        PlayerPrefs.SetInt("MixLevel", 0);
		PlayerPrefs.SetInt("MixLevelFinished", 0);
        PlayerPrefs.SetInt("FruitsLevel", 0);
		PlayerPrefs.SetInt("FruitsLevelFinished", 0);
        PlayerPrefs.SetInt("HouseLevel", 0);
		PlayerPrefs.SetInt("HouseLevelFinished", 0);
        PlayerPrefs.SetInt("NumbersLevel", 0);
		PlayerPrefs.SetInt("NumbersLevelFinished", 0);
        PlayerPrefs.SetInt("TreesLevel", 0);
		PlayerPrefs.SetInt("TreesLevelFinished", 0);
        PlayerPrefs.SetInt("CountriesLevel", 0);
		PlayerPrefs.SetInt("CountriesLevelFinished", 0);

        // Ten Bought flags follow, one per category except Beginning, which has no Bought key in
        // either method.
        PlayerPrefs.SetInt("AnimalsBought", 0);
        PlayerPrefs.SetInt("SportsBought", 0);
        PlayerPrefs.SetInt("TheOneBought", 0);
        PlayerPrefs.SetInt("LanguagesBought", 0);
        PlayerPrefs.SetInt("MixBought", 0);
        PlayerPrefs.SetInt("FruitsBought", 0);
        PlayerPrefs.SetInt("HouseBought", 0);
        PlayerPrefs.SetInt("NumbersBought", 0);
        PlayerPrefs.SetInt("TreesBought", 0);
		PlayerPrefs.SetInt("CountriesBought", 0);


		// These seven integers are reset to 0 and share the defaults used by createValues.
		PlayerPrefs.SetInt("size", 0);
		PlayerPrefs.SetInt("words", 0);
		PlayerPrefs.SetInt("difficulty", 0);
		PlayerPrefs.SetInt("type", 0);
		PlayerPrefs.SetInt("wordGroup", 0);
		PlayerPrefs.SetInt("wordCount", 0);
		PlayerPrefs.SetInt("timerLimit", 0);


		// Writes every combination of three digits 0 to 4, so each family has 5 × 5 × 5 = 125
		// keys. For i = 3, j = 1, k = 4 the key is "BTPlayInstantS3W1D4". Each index is one digit
		// because the bounds stop at 4.
		for (int i = 0; i < 5; i++){
			for (int j = 0; j < 5; j++) {
				for (int k = 0; k < 5; k++) {
					PlayerPrefs.SetInt("BTPlayInstantS" + i + "W" + j + "D" + k, 10000);
				}
			}
		}

		// The Timed family repeats the same 125-key layout and the 10000 starting value as the
		// Play family above.
		for (int i = 0; i < 5; i++){
			for (int j = 0; j < 5; j++) {
				for (int k = 0; k < 5; k++) {
					PlayerPrefs.SetInt("BTTimedInstantS" + i + "W" + j + "D" + k, 10000);
				}
			}
		}

		// The Shuffle family has the same 125-key layout.
		for (int i = 0; i < 5; i++){
			for (int j = 0; j < 5; j++) {
				for (int k = 0; k < 5; k++) {
					PlayerPrefs.SetInt("BTShuffleInstantS" + i + "W" + j + "D" + k, 10000);
				}
			}
		}

		// The Quick family has the same layout, which makes 500 best-time keys in total across the
		// four families.
		for (int i = 0; i < 5; i++){
			for (int j = 0; j < 5; j++) {
				for (int k = 0; k < 5; k++) {
					PlayerPrefs.SetInt("BTQuickInstantS" + i + "W" + j + "D" + k, 10000);
				}
			}
		}





		//Everything else
		PlayerPrefs.SetInt("NumAward", 0);
		PlayerPrefs.SetInt("GetLetter", 0);

		// Trophy flags come in numbered tiers: Detective, Master and Helper run 1 to 5,
		// LetterLover and BoxExplorer run 1 to 3, and NonStop runs 1 to 5. All start at 0.
		PlayerPrefs.SetInt("WordRockerDetective1", 0);
		PlayerPrefs.SetInt("WordRockerDetective2", 0);
		PlayerPrefs.SetInt("WordRockerDetective3", 0);
		PlayerPrefs.SetInt("WordRockerDetective4", 0);
		PlayerPrefs.SetInt("WordRockerDetective5", 0);

		PlayerPrefs.SetInt("WordRockerMaster1", 0);
		PlayerPrefs.SetInt("WordRockerMaster2", 0);
		PlayerPrefs.SetInt("WordRockerMaster3", 0);
		PlayerPrefs.SetInt("WordRockerMaster4", 0);
		PlayerPrefs.SetInt("WordRockerMaster5", 0);

		PlayerPrefs.SetInt("LetterLover1", 0);
		PlayerPrefs.SetInt("LetterLover2", 0);
		PlayerPrefs.SetInt("LetterLover3", 0);


		// The SpeedyPencil flags are named after a mode (Normal, Blitz, Shuffle, Rush) instead of
		// a number.
		PlayerPrefs.SetInt("SpeedyPencilInNormal", 0);
		PlayerPrefs.SetInt("SpeedyPencilInBlitz", 0);
		PlayerPrefs.SetInt("SpeedyPencilInShuffle", 0);
		PlayerPrefs.SetInt("SpeedyPencilInRush", 0);


		PlayerPrefs.SetInt("BoxExplorer1", 0);
		PlayerPrefs.SetInt("BoxExplorer2", 0);
		PlayerPrefs.SetInt("BoxExplorer3", 0);

		PlayerPrefs.SetInt("NonStop1", 0);
		PlayerPrefs.SetInt("NonStop2", 0);
		PlayerPrefs.SetInt("NonStop3", 0);
		PlayerPrefs.SetInt("NonStop4", 0);
		PlayerPrefs.SetInt("NonStop5", 0);

		// The three Discoverer flags have no tier number, one for each of hint, stop and shuffle.
		PlayerPrefs.SetInt("HintDiscoverer", 0);
		PlayerPrefs.SetInt("StopDiscoverer", 0);
		PlayerPrefs.SetInt("ShuffleDiscoverer", 0);

		PlayerPrefs.SetInt("WordRockerHelper1", 0);
		PlayerPrefs.SetInt("WordRockerHelper2", 0);
		PlayerPrefs.SetInt("WordRockerHelper3", 0);
		PlayerPrefs.SetInt("WordRockerHelper4", 0);
		PlayerPrefs.SetInt("WordRockerHelper5", 0);

		//Recognized Trophies

		PlayerPrefs.SetInt("WordRockerDetective1-Recognized", 0);
		// Each trophy has a twin key with the suffix "-Recognized". The name is built by plain
		// text joining, so the twin of "NonStop3" is "NonStop3-Recognized". Both keys of a pair
		// are reset together here.
		PlayerPrefs.SetInt("WordRockerDetective2-Recognized", 0);
		PlayerPrefs.SetInt("WordRockerDetective3-Recognized", 0);
		PlayerPrefs.SetInt("WordRockerDetective4-Recognized", 0);
		PlayerPrefs.SetInt("WordRockerDetective5-Recognized", 0);

		PlayerPrefs.SetInt("WordRockerMaster1-Recognized", 0);
		PlayerPrefs.SetInt("WordRockerMaster2-Recognized", 0);
		PlayerPrefs.SetInt("WordRockerMaster3-Recognized", 0);
		PlayerPrefs.SetInt("WordRockerMaster4-Recognized", 0);
		PlayerPrefs.SetInt("WordRockerMaster5-Recognized", 0);

		PlayerPrefs.SetInt("LetterLover1-Recognized", 0);
		PlayerPrefs.SetInt("LetterLover2-Recognized", 0);
		PlayerPrefs.SetInt("LetterLover3-Recognized", 0);

		PlayerPrefs.SetInt("SpeedyPencilInNormal-Recognized", 0);
		PlayerPrefs.SetInt("SpeedyPencilInBlitz-Recognized", 0);
		PlayerPrefs.SetInt("SpeedyPencilInShuffle-Recognized", 0);
		PlayerPrefs.SetInt("SpeedyPencilInRush-Recognized", 0);


		// The recognized list mirrors the trophy list above entry for entry; a trophy added above
		// without a matching twin here keeps its old recognized state after a reset.
		PlayerPrefs.SetInt("BoxExplorer1-Recognized", 0);
		PlayerPrefs.SetInt("BoxExplorer2-Recognized", 0);
		PlayerPrefs.SetInt("BoxExplorer3-Recognized", 0);

		PlayerPrefs.SetInt("NonStop1-Recognized", 0);
		PlayerPrefs.SetInt("NonStop2-Recognized", 0);
		PlayerPrefs.SetInt("NonStop3-Recognized", 0);
		PlayerPrefs.SetInt("NonStop4-Recognized", 0);
		PlayerPrefs.SetInt("NonStop5-Recognized", 0);

		PlayerPrefs.SetInt("HintDiscoverer-Recognized", 0);
		PlayerPrefs.SetInt("StopDiscoverer-Recognized", 0);
		PlayerPrefs.SetInt("ShuffleDiscoverer-Recognized", 0);

		PlayerPrefs.SetInt("WordRockerHelper1-Recognized", 0);
		PlayerPrefs.SetInt("WordRockerHelper2-Recognized", 0);
		PlayerPrefs.SetInt("WordRockerHelper3-Recognized", 0);
		PlayerPrefs.SetInt("WordRockerHelper4-Recognized", 0);
		PlayerPrefs.SetInt("WordRockerHelper5-Recognized", 0);

		//Instructions

		PlayerPrefs.SetInt("InstantInstructions", 0);
		// Instruction flags start at 0, the same default createValues gives them, so after a reset
		// they hold the same values as on a first launch.
		PlayerPrefs.SetInt("GameInstructions", 0);
		PlayerPrefs.SetInt("PressLeaderboard", 0);

	}



	/// <summary>
	/// Gives keys their defaults without erasing progress. Most keys are written only when HasKey
	/// reports them missing. HasKey does not look at the stored type, so a key saved with a
	/// different type counts as present and keeps its value.
	/// </summary>
	public void createValues(){

		//leaderboard

		if (PlayerPrefs.HasKey("hasEnteredLeaderboard")){
			// This block uses the opposite check from most of the method: a key that exists is set
			// back to 0, and a key that is absent stays absent. These six leaderboard values are
			// therefore cleared on every Awake after their first save.
			PlayerPrefs.SetInt("hasEnteredLeaderboard", 0);
		}

		if (PlayerPrefs.HasKey("missingWord")){
			// Follows the same existing-only reset as the leaderboard keys, so missingWord never
			// carries a nonzero value from one load to the next.
			PlayerPrefs.SetInt("missingWord", 0);
		}

		if (PlayerPrefs.HasKey ("leaderboardLevel")) {
			PlayerPrefs.SetInt ("leaderboardLevel", 0);
		}

		if (PlayerPrefs.HasKey ("leaderboardRow")) {
			PlayerPrefs.SetInt ("leaderboardRow", 0);
		}

		if (PlayerPrefs.HasKey ("leaderboardCol")) {
			PlayerPrefs.SetInt ("leaderboardCol", 0);
		}

		if (PlayerPrefs.HasKey ("leaderboardScore")) {
			PlayerPrefs.SetInt ("leaderboardScore", 0);
		}


		// From here most keys use the negated check, so a value the player has already saved is
		// never overwritten.
		if (!PlayerPrefs.HasKey ("languagePopUp")) {
			PlayerPrefs.SetInt ("languagePopUp", 0);
		}

		if (!PlayerPrefs.HasKey ("language")) {
			// A language choice saved earlier is kept; "english" is written only when no language
			// key exists.
			PlayerPrefs.SetString ("language", "english");
		}

		if (!PlayerPrefs.HasKey ("splashScreenDone")) {
			PlayerPrefs.SetInt ("splashScreenDone", 0);
		}

		if (!PlayerPrefs.HasKey ("firstEnteredGame")) {
			PlayerPrefs.SetInt ("firstEnteredGame", 0);
		}

		if (!PlayerPrefs.HasKey ("kindGame")) {
			PlayerPrefs.SetString ("kindGame", "journey");
		}


			
		// Coin, chalk and letter totals are kept across launches and start at 0 only on a fresh
		// install.
		if (!PlayerPrefs.HasKey ("totalCoins")) {
			PlayerPrefs.SetInt ("totalCoins", 0);
		}

		if (!PlayerPrefs.HasKey ("totalChalk")) {
			PlayerPrefs.SetInt ("totalChalk", 0);
		}

		if (!PlayerPrefs.HasKey ("totalLetters")) {
			PlayerPrefs.SetInt ("totalLetters", 0);
		}

		if (!PlayerPrefs.HasKey ("currentLevel")) {
			PlayerPrefs.SetInt ("currentLevel", 0);
		}

		if (!PlayerPrefs.HasKey ("characters")) {
			PlayerPrefs.SetString ("characters", "alpha");
		}


		if (!PlayerPrefs.HasKey ("scene")) {
			PlayerPrefs.SetString ("scene", "menu");
		}

		if (!PlayerPrefs.HasKey("gameTime")) {
			// gameTime is written only when absent, so a time left from an earlier session stays
			// until something else overwrites it.
			PlayerPrefs.SetString ("gameTime", "00:00");
		}
			
		if (!PlayerPrefs.HasKey ("lastSceneFromGame")) {
			PlayerPrefs.SetString ("lastSceneFromGame", "journeyCategory");
		}

        if (!PlayerPrefs.HasKey("completedCategory")) {
            PlayerPrefs.SetInt("completedCategory", 0);
        }


        if (!PlayerPrefs.HasKey("infinitePopUpDone")) {
            PlayerPrefs.SetInt("infinitePopUpDone", 0);
        }

        // calendarInsDone, missingIsDone and addCoinsCalled use the existing-only reset: an
        // existing value is set back to 0 on each Awake and an absent key is not created.
        if (PlayerPrefs.HasKey("calendarInsDone")) {
            PlayerPrefs.SetInt("calendarInsDone", 0);
        }

		if (PlayerPrefs.HasKey ("missingIsDone")) {
			PlayerPrefs.SetInt ("missingIsDone", 0);
		}

        if (PlayerPrefs.HasKey("addCoinsCalled")) {
            PlayerPrefs.SetInt("addCoinsCalled", 0);
        }


        // Sound starts at 0 on a fresh install and otherwise keeps the player's choice.
        if (!PlayerPrefs.HasKey ("sound")) {
			PlayerPrefs.SetInt ("sound", 0);
		}

		// Each of the eleven coinsCollected keys is checked on its own, so a store holding only
		// some of them has just the missing ones filled in.
		for (int i = 0; i < 11; i++){
			if (!PlayerPrefs.HasKey ("coinsCollected" + i)) {
				PlayerPrefs.SetInt("coinsCollected" + i, 0);
			}
		}



		//Journey


		//Journey categories
		if (!PlayerPrefs.HasKey ("grid")) {
			// Journey selection strings get the same defaults as deleteValues: "6x6", "beginning"
			// and "hv".
			PlayerPrefs.SetString ("grid", "6x6");
		}

		if (!PlayerPrefs.HasKey ("category")) {
			PlayerPrefs.SetString ("category", "beginning");
		}

		if (!PlayerPrefs.HasKey ("journeyDirection")) {
			PlayerPrefs.SetString ("journeyDirection", "hv");
		}



		// Every key of every index is checked separately instead of the whole category at once. A
		// store with BTJourneyBeginning0 to 3 but no Stage keys gets only the Stage keys added,
		// and the saved times are left as they are.
		for (int i = 0; i < 4; i++){
			if (!PlayerPrefs.HasKey ("BTJourneyBeginning" + i)) {
				// A missing best-time key starts at 10000, matching deleteValues, so a reset and a
				// first launch leave the same value.
				PlayerPrefs.SetInt ("BTJourneyBeginning" + i, 10000);
			}

			if (!PlayerPrefs.HasKey ("BeakerBeginning" + i)) {
				PlayerPrefs.SetInt ("BeakerBeginning" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("StageBeginning" + i)){
				PlayerPrefs.SetInt ("StageBeginning" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("BeginningRecorded" + i)) {
				// Written with SetString; a reader that uses GetInt on this key would not see this
				// value.
				PlayerPrefs.SetString ("BeginningRecorded" + i, "false");
			}
		}


		// Category loop bounds here (4, 10, 10, 10, 15, 15, 20, 20, 15, 20, 20) must stay equal to
		// those in deleteValues, or some indices get a default but are never reset, or the
		// reverse.
		for (int i = 0; i < 10; i++){
			if (!PlayerPrefs.HasKey ("BTJourneyAnimals" + i)) {
				PlayerPrefs.SetInt ("BTJourneyAnimals" + i, 10000);
			}

			if (!PlayerPrefs.HasKey ("BeakerAnimals" + i)) {
				PlayerPrefs.SetInt ("BeakerAnimals" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("StageAnimals" + i)){
				PlayerPrefs.SetInt ("StageAnimals" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("AnimalsRecorded" + i)) {
				PlayerPrefs.SetString ("AnimalsRecorded" + i, "false");
			}
		}



		for (int i = 0; i < 10; i++){
			if (!PlayerPrefs.HasKey ("BTJourneySports" + i)) {
				PlayerPrefs.SetInt ("BTJourneySports" + i, 10000);
			}

			if (!PlayerPrefs.HasKey ("BeakerSports" + i)) {
				PlayerPrefs.SetInt ("BeakerSports" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("StageSports" + i)){
				PlayerPrefs.SetInt ("StageSports" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("SportsRecorded" + i)) {
				PlayerPrefs.SetString ("SportsRecorded" + i, "false");
			}
		}




		for (int i = 0; i < 10; i++){
			if (!PlayerPrefs.HasKey ("BTJourneyTheOne" + i)) {
				PlayerPrefs.SetInt ("BTJourneyTheOne" + i, 10000);
			}

			if (!PlayerPrefs.HasKey ("BeakerTheOne" + i)) {
				PlayerPrefs.SetInt ("BeakerTheOne" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("StageTheOne" + i)){
				PlayerPrefs.SetInt ("StageTheOne" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("TheOneRecorded" + i)) {
				PlayerPrefs.SetString ("TheOneRecorded" + i, "false");
			}
		}



		// Languages uses 15 indices, 0 to 14.
		for (int i = 0; i < 15; i++){
			if (!PlayerPrefs.HasKey ("BTJourneyLanguages" + i)) {
				PlayerPrefs.SetInt ("BTJourneyLanguages" + i, 10000);
			}

			if (!PlayerPrefs.HasKey ("BeakerLanguages" + i)) {
				PlayerPrefs.SetInt ("BeakerLanguages" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("StageLanguages" + i)){
				PlayerPrefs.SetInt ("StageLanguages" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("LanguagesRecorded" + i)) {
				PlayerPrefs.SetString ("LanguagesRecorded" + i, "false");
			}
		}



		for (int i = 0; i < 15; i++){
			if (!PlayerPrefs.HasKey ("BTJourneyMix" + i)) {
				PlayerPrefs.SetInt ("BTJourneyMix" + i, 10000);
			}

			if (!PlayerPrefs.HasKey ("BeakerMix" + i)) {
				PlayerPrefs.SetInt ("BeakerMix" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("StageMix" + i)){
				PlayerPrefs.SetInt ("StageMix" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("MixRecorded" + i)) {
				PlayerPrefs.SetString ("MixRecorded" + i, "false");
			}
		}




		// Fruits uses 20 indices, 0 to 19; House, Trees and Countries below use the same count.
		for (int i = 0; i < 20; i++){
			if (!PlayerPrefs.HasKey ("BTJourneyFruits" + i)) {
				PlayerPrefs.SetInt ("BTJourneyFruits" + i, 10000);
			}

			if (!PlayerPrefs.HasKey ("BeakerFruits" + i)) {
				PlayerPrefs.SetInt ("BeakerFruits" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("StageFruits" + i)){
				PlayerPrefs.SetInt ("StageFruits" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("FruitsRecorded" + i)) {
				PlayerPrefs.SetString ("FruitsRecorded" + i, "false");
			}
		}



		for (int i = 0; i < 20; i++){
			if (!PlayerPrefs.HasKey ("BTJourneyHouse" + i)) {
				PlayerPrefs.SetInt ("BTJourneyHouse" + i, 10000);
			}

			if (!PlayerPrefs.HasKey ("BeakerHouse" + i)) {
				PlayerPrefs.SetInt ("BeakerHouse" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("StageHouse" + i)){
				PlayerPrefs.SetInt ("StageHouse" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("HouseRecorded" + i)) {
				PlayerPrefs.SetString ("HouseRecorded" + i, "false");
			}
		}



		for (int i = 0; i < 15; i++){
			if (!PlayerPrefs.HasKey ("BTJourneyNumbers" + i)) {
				PlayerPrefs.SetInt ("BTJourneyNumbers" + i, 10000);
			}

			if (!PlayerPrefs.HasKey ("BeakerNumbers" + i)) {
				PlayerPrefs.SetInt ("BeakerNumbers" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("StageNumbers" + i)){
				PlayerPrefs.SetInt ("StageNumbers" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("NumbersRecorded" + i)) {
				PlayerPrefs.SetString ("NumbersRecorded" + i, "false");
			}
		}



		for (int i = 0; i < 20; i++){
			if (!PlayerPrefs.HasKey ("BTJourneyTrees" + i)) {
				PlayerPrefs.SetInt ("BTJourneyTrees" + i, 10000);
			}

			if (!PlayerPrefs.HasKey ("BeakerTrees" + i)) {
				PlayerPrefs.SetInt ("BeakerTrees" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("StageTrees" + i)){
				PlayerPrefs.SetInt ("StageTrees" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("TreesRecorded" + i)) {
				PlayerPrefs.SetString ("TreesRecorded" + i, "false");
			}
		}



		// Countries is the last category; a new category needs a loop here and a matching one in
		// deleteValues, plus Level, LevelFinished and, if it can be bought, Bought keys.
		for (int i = 0; i < 20; i++){
			if (!PlayerPrefs.HasKey ("BTJourneyCountries" + i)) {
				PlayerPrefs.SetInt ("BTJourneyCountries" + i, 10000);
			}

			if (!PlayerPrefs.HasKey ("BeakerCountries" + i)) {
				PlayerPrefs.SetInt ("BeakerCountries" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("StageCountries" + i)){
				PlayerPrefs.SetInt ("StageCountries" + i, 0);
			}

			if (!PlayerPrefs.HasKey ("CountriesRecorded" + i)) {
				PlayerPrefs.SetString ("CountriesRecorded" + i, "false");
			}
		}
        

        //Levels
		if (!PlayerPrefs.HasKey ("BeginningLevel")) {
			// Level and LevelFinished keys are created at 0 for each of the eleven categories and
			// are never reset by this method once they exist.
			PlayerPrefs.SetInt ("BeginningLevel", 0);
		}

		if (!PlayerPrefs.HasKey ("BeginningLevelFinished")) {
			PlayerPrefs.SetInt ("BeginningLevelFinished", 0);
		}

		if (!PlayerPrefs.HasKey ("AnimalsLevel")) {
			PlayerPrefs.SetInt ("AnimalsLevel", 0);
		}

		if (!PlayerPrefs.HasKey ("AnimalsLevelFinished")) {
			PlayerPrefs.SetInt ("AnimalsLevelFinished", 0);
		}

		if (!PlayerPrefs.HasKey ("SportsLevel")) {
			PlayerPrefs.SetInt ("SportsLevel", 0);
		}

		if (!PlayerPrefs.HasKey ("SportsLevelFinished")) {
			PlayerPrefs.SetInt ("SportsLevelFinished", 0);
		}

		if (!PlayerPrefs.HasKey ("TheOneLevel")) {
			PlayerPrefs.SetInt ("TheOneLevel", 0);
		}

		if (!PlayerPrefs.HasKey ("TheOneLevelFinished")) {
			PlayerPrefs.SetInt ("TheOneLevelFinished", 0);
		}

		if (!PlayerPrefs.HasKey ("LanguagesLevel")) {
			PlayerPrefs.SetInt ("LanguagesLevel", 0);
		}

		if (!PlayerPrefs.HasKey ("LanguagesLevelFinished")) {
			PlayerPrefs.SetInt ("LanguagesLevelFinished", 0);
		}

		if (!PlayerPrefs.HasKey ("MixLevel")) {
			PlayerPrefs.SetInt ("MixLevel", 0);
		}

		if (!PlayerPrefs.HasKey ("MixLevelFinished")) {
			PlayerPrefs.SetInt ("MixLevelFinished", 0);
		}

		if (!PlayerPrefs.HasKey ("FruitsLevel")) {
			PlayerPrefs.SetInt ("FruitsLevel", 0);
		}

		if (!PlayerPrefs.HasKey ("FruitsLevelFinished")) {
			PlayerPrefs.SetInt ("FruitsLevelFinished", 0);
		}

		if (!PlayerPrefs.HasKey ("HouseLevel")) {
			PlayerPrefs.SetInt ("HouseLevel", 0);
		}

		if (!PlayerPrefs.HasKey ("HouseLevelFinished")) {
			PlayerPrefs.SetInt ("HouseLevelFinished", 0);
		}

		if (!PlayerPrefs.HasKey ("NumbersLevel")) {
			PlayerPrefs.SetInt ("NumbersLevel", 0);
		}

		if (!PlayerPrefs.HasKey ("NumbersLevelFinished")) {
			PlayerPrefs.SetInt ("NumbersLevelFinished", 0);
		}

		if (!PlayerPrefs.HasKey ("TreesLevel")) {
			PlayerPrefs.SetInt ("TreesLevel", 0);
		}

		if (!PlayerPrefs.HasKey ("TreesLevelFinished")) {
			PlayerPrefs.SetInt ("TreesLevelFinished", 0);
		}

		if (!PlayerPrefs.HasKey ("CountriesLevel")) {
			PlayerPrefs.SetInt ("CountriesLevel", 0);
		}

		if (!PlayerPrefs.HasKey ("CountriesLevelFinished")) {
			PlayerPrefs.SetInt ("CountriesLevelFinished", 0);
		}


        //Sets the packs bought to 0
        if (!PlayerPrefs.HasKey("AnimalsBought")) {
            // As in deleteValues, only ten categories get a Bought flag; Beginning has none.
            PlayerPrefs.SetInt("AnimalsBought", 0);
        }

        if (!PlayerPrefs.HasKey("SportsBought")) {
            PlayerPrefs.SetInt("SportsBought", 0);
        }

        if (!PlayerPrefs.HasKey("TheOneBought")) {
            PlayerPrefs.SetInt("TheOneBought", 0);
        }

        if (!PlayerPrefs.HasKey("LanguagesBought")) {
            PlayerPrefs.SetInt("LanguagesBought", 0);
        }

        if (!PlayerPrefs.HasKey("MixBought")) {
            PlayerPrefs.SetInt("MixBought", 0);
        }

        if (!PlayerPrefs.HasKey("FruitsBought")) {
            PlayerPrefs.SetInt("FruitsBought", 0);
        }

        if (!PlayerPrefs.HasKey("HouseBought")) {
            PlayerPrefs.SetInt("HouseBought", 0);
        }

        if (!PlayerPrefs.HasKey("NumbersBought")) {
            PlayerPrefs.SetInt("NumbersBought", 0);
        }

        if (!PlayerPrefs.HasKey("TreesBought")) {
            PlayerPrefs.SetInt("TreesBought", 0);
        }

        if (!PlayerPrefs.HasKey("CountriesBought")) {
            PlayerPrefs.SetInt("CountriesBought", 0);
        }



		// These settings integers default to 0 only when absent, so choices saved earlier are kept
		// between launches.
		if (!PlayerPrefs.HasKey ("size")) {
			PlayerPrefs.SetInt ("size", 0);
		}

		if (!PlayerPrefs.HasKey ("words")) {
			PlayerPrefs.SetInt ("words", 0);
		}

		if (!PlayerPrefs.HasKey ("difficulty")) {
			PlayerPrefs.SetInt ("difficulty", 0);
		}

		if (!PlayerPrefs.HasKey ("type")) {
			PlayerPrefs.SetInt ("type", 0);
		}

		if (!PlayerPrefs.HasKey ("wordGroup")) {
			PlayerPrefs.SetInt ("wordGroup", 0);
		}

		if (!PlayerPrefs.HasKey ("wordCount")) {
			PlayerPrefs.SetInt ("wordCount", 0);
		}

		if (!PlayerPrefs.HasKey ("timerLimit")) {
			PlayerPrefs.SetInt ("timerLimit", 0);
		}
		
	


		//Best Times Instant
		for (int i = 0; i < 5; i++){
			for (int j = 0; j < 5; j++) {
				for (int k = 0; k < 5; k++) {
					// The key is built the same way as in deleteValues, and each of the 125
					// combinations per family is checked on its own. A store that lacks only
					// "BTPlayInstantS4W4D4" gets just that key added at 10000.
					if (!PlayerPrefs.HasKey ("BTPlayInstantS" + i + "W" + j + "D" + k)) {
						PlayerPrefs.SetInt ("BTPlayInstantS" + i + "W" + j + "D" + k, 10000);
					}
				}
			}
		}

		for (int i = 0; i < 5; i++){
			for (int j = 0; j < 5; j++) {
				for (int k = 0; k < 5; k++) {
					// The Timed, Shuffle and Quick families repeat the same per-key check over the
					// same 5 × 5 × 5 range.
					if (!PlayerPrefs.HasKey ("BTTimedInstantS" + i + "W" + j + "D" + k)) {
						PlayerPrefs.SetInt ("BTTimedInstantS" + i + "W" + j + "D" + k, 10000);
					}
				}
			}
		}

		for (int i = 0; i < 5; i++){
			for (int j = 0; j < 5; j++) {
				for (int k = 0; k < 5; k++) {
					if (!PlayerPrefs.HasKey ("BTShuffleInstantS" + i + "W" + j + "D" + k)) {
						PlayerPrefs.SetInt ("BTShuffleInstantS" + i + "W" + j + "D" + k, 10000);
					}
				}
			}
		}

		for (int i = 0; i < 5; i++){
			for (int j = 0; j < 5; j++) {
				for (int k = 0; k < 5; k++) {
					if (!PlayerPrefs.HasKey ("BTQuickInstantS" + i + "W" + j + "D" + k)) {
						PlayerPrefs.SetInt ("BTQuickInstantS" + i + "W" + j + "D" + k, 10000);
					}
				}
			}
		}





		//Everything else
		if (!PlayerPrefs.HasKey ("NumAward")){
			// The remaining counters and trophy flags are created at 0 only when missing, so
			// trophies already earned are not cleared on load.
			PlayerPrefs.SetInt ("NumAward", 0);
		}

		if (!PlayerPrefs.HasKey ("GetLetter")){
			PlayerPrefs.SetInt ("GetLetter", 0);
		}

		// The trophy names and tier counts here must match deleteValues exactly, since a misspelt
		// name creates a separate key that no reader uses.
		if (!PlayerPrefs.HasKey ("WordRockerDetective1")){
			PlayerPrefs.SetInt ("WordRockerDetective1", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerDetective2")){
			PlayerPrefs.SetInt ("WordRockerDetective2", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerDetective3")){
			PlayerPrefs.SetInt ("WordRockerDetective3", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerDetective4")){
			PlayerPrefs.SetInt ("WordRockerDetective4", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerDetective5")){
			PlayerPrefs.SetInt ("WordRockerDetective5", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerMaster1")){
			PlayerPrefs.SetInt ("WordRockerMaster1", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerMaster2")){
			PlayerPrefs.SetInt ("WordRockerMaster2", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerMaster3")){
			PlayerPrefs.SetInt ("WordRockerMaster3", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerMaster4")){
			PlayerPrefs.SetInt ("WordRockerMaster4", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerMaster5")){
			PlayerPrefs.SetInt ("WordRockerMaster5", 0);
		}

		if (!PlayerPrefs.HasKey ("LetterLover1")){
			PlayerPrefs.SetInt ("LetterLover1", 0);
		}

		if (!PlayerPrefs.HasKey ("LetterLover2")){
			PlayerPrefs.SetInt ("LetterLover2", 0);
		}

		if (!PlayerPrefs.HasKey ("LetterLover3")){
			PlayerPrefs.SetInt ("LetterLover3", 0);
		}
			
		if (!PlayerPrefs.HasKey ("SpeedyPencilInNormal")){
			PlayerPrefs.SetInt ("SpeedyPencilInNormal", 0);
		}

		if (!PlayerPrefs.HasKey ("SpeedyPencilInBlitz")){
			PlayerPrefs.SetInt ("SpeedyPencilInBlitz", 0);
		}

		if (!PlayerPrefs.HasKey ("SpeedyPencilInShuffle")){
			PlayerPrefs.SetInt ("SpeedyPencilInShuffle", 0);
		}

		if (!PlayerPrefs.HasKey ("SpeedyPencilInRush")){
			PlayerPrefs.SetInt ("SpeedyPencilInRush", 0);
		}

		if (!PlayerPrefs.HasKey ("BoxExplorer1")){
			PlayerPrefs.SetInt ("BoxExplorer1", 0);
		}

		if (!PlayerPrefs.HasKey ("BoxExplorer2")){
			PlayerPrefs.SetInt ("BoxExplorer2", 0);
		}

		if (!PlayerPrefs.HasKey ("BoxExplorer3")){
			PlayerPrefs.SetInt ("BoxExplorer3", 0);
		}

		if (!PlayerPrefs.HasKey ("NonStop1")){
			PlayerPrefs.SetInt ("NonStop1", 0);
		}

		if (!PlayerPrefs.HasKey ("NonStop2")){
			PlayerPrefs.SetInt ("NonStop2", 0);
		}

		if (!PlayerPrefs.HasKey ("NonStop3")){
			PlayerPrefs.SetInt ("NonStop3", 0);
		}

		if (!PlayerPrefs.HasKey ("NonStop4")){
			PlayerPrefs.SetInt ("NonStop4", 0);
		}

		if (!PlayerPrefs.HasKey ("NonStop5")){
			PlayerPrefs.SetInt ("NonStop5", 0);
		}

		if (!PlayerPrefs.HasKey ("HintDiscoverer")){
			PlayerPrefs.SetInt ("HintDiscoverer", 0);
		}

		if (!PlayerPrefs.HasKey ("StopDiscoverer")){
			PlayerPrefs.SetInt ("StopDiscoverer", 0);
		}

		if (!PlayerPrefs.HasKey ("ShuffleDiscoverer")){
			PlayerPrefs.SetInt ("ShuffleDiscoverer", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerHelper1")){
			PlayerPrefs.SetInt ("WordRockerHelper1", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerHelper2")){
			PlayerPrefs.SetInt ("WordRockerHelper2", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerHelper3")){
			PlayerPrefs.SetInt ("WordRockerHelper3", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerHelper4")){
			PlayerPrefs.SetInt ("WordRockerHelper4", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerHelper5")){
			PlayerPrefs.SetInt ("WordRockerHelper5", 0);
		}


		//Recognized Trophies

		if (!PlayerPrefs.HasKey ("WordRockerDetective1-Recognized")){
			// Recognized twins are created at 0 one by one, so a trophy key may exist while its
			// twin is still being added for the first time.
			PlayerPrefs.SetInt ("WordRockerDetective1-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerDetective2-Recognized")){
			PlayerPrefs.SetInt ("WordRockerDetective2-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerDetective3-Recognized")){
			PlayerPrefs.SetInt ("WordRockerDetective3-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerDetective4-Recognized")){
			PlayerPrefs.SetInt ("WordRockerDetective4-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerDetective5-Recognized")){
			PlayerPrefs.SetInt ("WordRockerDetective5-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerMaster1-Recognized")){
			PlayerPrefs.SetInt ("WordRockerMaster1-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerMaster2-Recognized")){
			PlayerPrefs.SetInt ("WordRockerMaster2-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerMaster3-Recognized")){
			PlayerPrefs.SetInt ("WordRockerMaster3-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerMaster4-Recognized")){
			PlayerPrefs.SetInt ("WordRockerMaster4-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerMaster5-Recognized")){
			PlayerPrefs.SetInt ("WordRockerMaster5-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("LetterLover1-Recognized")){
			PlayerPrefs.SetInt ("LetterLover1-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("LetterLover2-Recognized")){
			PlayerPrefs.SetInt ("LetterLover2-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("LetterLover3-Recognized")){
			PlayerPrefs.SetInt ("LetterLover3-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("SpeedyPencilInNormal-Recognized")){
			PlayerPrefs.SetInt ("SpeedyPencilInNormal-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("SpeedyPencilInBlitz-Recognized")){
			PlayerPrefs.SetInt ("SpeedyPencilInBlitz-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("SpeedyPencilInShuffle-Recognized")){
			PlayerPrefs.SetInt ("SpeedyPencilInShuffle-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("SpeedyPencilInRush-Recognized")){
			PlayerPrefs.SetInt ("SpeedyPencilInRush-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("BoxExplorer1-Recognized")){
			PlayerPrefs.SetInt ("BoxExplorer1-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("BoxExplorer2-Recognized")){
			PlayerPrefs.SetInt ("BoxExplorer2-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("BoxExplorer3-Recognized")){
			PlayerPrefs.SetInt ("BoxExplorer3-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("NonStop1-Recognized")){
			PlayerPrefs.SetInt ("NonStop1-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("NonStop2-Recognized")){
			PlayerPrefs.SetInt ("NonStop2-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("NonStop3-Recognized")){
			PlayerPrefs.SetInt ("NonStop3-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("NonStop4-Recognized")){
			PlayerPrefs.SetInt ("NonStop4-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("NonStop5-Recognized")){
			PlayerPrefs.SetInt ("NonStop5-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("HintDiscoverer-Recognized")){
			PlayerPrefs.SetInt ("HintDiscoverer-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("StopDiscoverer-Recognized")){
			PlayerPrefs.SetInt ("StopDiscoverer-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("ShuffleDiscoverer-Recognized")){
			PlayerPrefs.SetInt ("ShuffleDiscoverer-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerHelper1-Recognized")){
			PlayerPrefs.SetInt ("WordRockerHelper1-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerHelper2-Recognized")){
			PlayerPrefs.SetInt ("WordRockerHelper2-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerHelper3-Recognized")){
			PlayerPrefs.SetInt ("WordRockerHelper3-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerHelper4-Recognized")){
			PlayerPrefs.SetInt ("WordRockerHelper4-Recognized", 0);
		}

		if (!PlayerPrefs.HasKey ("WordRockerHelper5-Recognized")){
			PlayerPrefs.SetInt ("WordRockerHelper5-Recognized", 0);
		}
			

		//Instructions

		if (!PlayerPrefs.HasKey ("InstantInstructions")){
			// Instruction flags are created at 0 only when absent; once another script changes
			// them, later loads keep that value.
			PlayerPrefs.SetInt ("InstantInstructions", 0);
		}

		if (!PlayerPrefs.HasKey ("GameInstructions")){
			PlayerPrefs.SetInt ("GameInstructions", 0);
		}

		if (!PlayerPrefs.HasKey ("PressLeaderboard")){
			// Neither method calls PlayerPrefs.Save; Unity writes these values to storage on quit
			// or when Save is called elsewhere.
			PlayerPrefs.SetInt ("PressLeaderboard", 0);
		}

	}
}
