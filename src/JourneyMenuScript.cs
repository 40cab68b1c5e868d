/*
 * Drives the journey menu. At start it reads saved purchase and progress values from PlayerPrefs
 * to mark each category button as open or locked and to pick its progress letter image. If the
 * player is coming back from a journey game, it then reopens that category's level list. Clicking
 * a category either fills a shared pool of level buttons from that category's buttonParams and its
 * saved best times and beaker scores, or, for a locked category, spends chalk to unlock it. The
 * arrays mainBtnLevel, levelStatus and categoryCost share one index per category, and the stored
 * "category" string is the prefix of every per-level key. A repeating timer animates the category
 * buttons in turn, and the panel handlers write the "kindGame" value that the start-up restore
 * checks.
 */
using UnityEngine;
using UnityEngine.UI;

public class JourneyMenuScript : MonoBehaviour {

    /// <summary>
    /// Category grid. It is hidden elsewhere, and this class only shows it again, in
    /// BackToCategories.
    /// </summary>
    public GameObject categoryPanel;
    /// <summary>
    /// Level-list panel. It is hidden at start and shown by OnClickLevels for an unlocked category
    /// or by setupLevel. Its child ScrollRect is reset to the top after every category click.
    /// </summary>
    public GameObject journeyPanel;
    /// <summary>
    /// One button per category, in the index order used by Start: 0 Beginning, 1 Animals, 2 Sports,
    /// 3 TheOne, 4 Languages, 5 Mix, 6 Fruits, 7 House, 8 Numbers, 9 Trees, 10 Countries. Each
    /// element needs an Image, an Animator, a buttonParams component and a child named "letterImg".
    /// </summary>
    public GameObject[] mainBtnLevel;
    /// <summary>
    /// Pool of level buttons reused by every category. The first numLevels entries are filled and
    /// shown, and the rest are hidden. Each entry needs the children "levelText", "bestTime",
    /// "gameMode" and "beaker".
    /// </summary>
    public GameObject[] btnLevel;
    public GameObject calendarPanel;
    /// <summary>
    /// Mode icons indexed 0 to 3 for the strings "normal", "blitz", "shuffle" and "rush" read from
    /// buttonParams.gameMode.
    /// </summary>
    public Sprite[] gameModeImg;
    /// <summary>
    /// Seven beaker sprites, indexed 0 to 6 from the band that the saved Beaker value falls into.
    /// </summary>
    public Sprite[] beakerImg;
    /// <summary>
    /// Locked art is shared in pairs of categories: index 0 Animals, 1 Sports and TheOne, 2
    /// Languages and Mix, 3 Fruits, 4 House and Numbers, 5 Trees, 6 Countries.
    /// </summary>
    public Sprite[] lockedCategories;
    /// <summary>
    /// Single sprite used for every unlocked category, including Beginning.
    /// </summary>
    public Sprite openedCategories;
    /// <summary>
    /// Progress images for Beginning. Start picks index 0, 2, 3, 4 or 6 for a saved
    /// BeginningLevelFinished of 0 to 4, so indices 1 and 5 are not used for this category.
    /// </summary>
    public Sprite[] firstLetter;
    /// <summary>
    /// This array and the nine that follow each serve one category from Animals to Countries,
    /// indexed by analyzeLetter. That method returns 0 to 6, so each array needs seven entries.
    /// </summary>
    public Sprite[] secondLetter;
    public Sprite[] thirdLetter;
    public Sprite[] fourthLetter;
    public Sprite[] fifthLetter;
    public Sprite[] sixthLetter;
    public Sprite[] seventhLetter;
    public Sprite[] eighthLetter;
    public Sprite[] ninthLetter;
    public Sprite[] tenthLetter;
    public Sprite[] eleventhLetter;
	/// <summary>
	/// Shared "not enough" popup, shown both when chalk is short for unlocking a category and when
	/// coins are short in buyForLeaderboard.
	/// </summary>
	public GameObject NoCoinsForLevelPopUp;

	/// <summary>
	/// Index of the next category button that journeyAnimation will play. It starts at 0 and wraps
	/// back to 0 after the last button.
	/// </summary>
	int countAnimRef;
	/// <summary>
	/// Chalk price per category index, aligned with mainBtnLevel. Index 0 is never charged because
	/// levelStatus[0] starts true. For example, unlocking Languages (index 4) costs 50 chalk.
	/// </summary>
	int[] categoryCost = new int[]{0, 20, 25, 25, 50, 50, 75, 100, 100, 125, 150};

    public GameObject chalkText;

    /// <summary>
    /// In-memory unlocked flags with the same index as mainBtnLevel; only Beginning starts true.
    /// Start sets the others from the saved "Bought" keys, and a purchase sets one at runtime. The
    /// array itself is not saved; the "Bought" key written alongside it is what survives a restart.
    /// </summary>
    private bool[] levelStatus = new bool[] { true, false, false, false, false, false, false, false, false, false, false };

    // Use this for initialization
    void Start()
    {
        // FindObjectOfType returns the first AdManagerScript in the scene, so one must be present
        // when the menu starts.
        FindObjectOfType<AdManagerScript>().hideBanner();
        // Both sub-panels start hidden so the menu opens on the category grid, unless the restore
        // at the end of Start reopens a level list.
        journeyPanel.SetActive(false);
        calendarPanel.SetActive(false);

        // Beginning is opened unconditionally, without reading any saved key.
        mainBtnLevel[0].GetComponent<Image>().sprite = openedCategories;
        mainBtnLevel[0].transform.FindChild("letterImg").gameObject.SetActive(true);
        levelStatus[0] = true;

        print("animals bought " + PlayerPrefs.GetInt("AnimalsBought"));

        //animals
        if (PlayerPrefs.GetInt("AnimalsBought") == 1)
        {
            // A category counts as bought only when its key equals exactly 1; a missing key reads
            // as 0 and falls to the locked sprite. The key prefix must equal the category's
            // buttonParams gameName, because OnClickLevels writes the stored category followed by
            // "Bought".
            mainBtnLevel[1].GetComponent<Image>().sprite = openedCategories;
            mainBtnLevel[1].transform.FindChild("letterImg").gameObject.SetActive(true);
            levelStatus[1] = true;
        }
        else 
        {
            // Locked buttons keep their letterImg child in whatever state the scene gave it; only
            // the unlocked branch activates it here.
            mainBtnLevel[1].GetComponent<Image>().sprite = lockedCategories[0];
        }


        //sports
        if (PlayerPrefs.GetInt("SportsBought") == 1)
        {
            mainBtnLevel[2].GetComponent<Image>().sprite = openedCategories;
            mainBtnLevel[2].transform.FindChild("letterImg").gameObject.SetActive(true);
            levelStatus[2] = true;
        }
        else
        {
            mainBtnLevel[2].GetComponent<Image>().sprite = lockedCategories[1];  
        }

        //TheOne
        if (PlayerPrefs.GetInt("TheOneBought") == 1)
        {
            mainBtnLevel[3].GetComponent<Image>().sprite = openedCategories;
            mainBtnLevel[3].transform.FindChild("letterImg").gameObject.SetActive(true);
            levelStatus[3] = true;
        }
        else
        {
            mainBtnLevel[3].GetComponent<Image>().sprite = lockedCategories[1];  
        }

        //languages
        if (PlayerPrefs.GetInt("LanguagesBought") == 1)
        {
            mainBtnLevel[4].GetComponent<Image>().sprite = openedCategories;
            mainBtnLevel[4].transform.FindChild("letterImg").gameObject.SetActive(true);
            levelStatus[4] = true;
        }
        else
        {
            mainBtnLevel[4].GetComponent<Image>().sprite = lockedCategories[2];  
        }

        //Mix
        if (PlayerPrefs.GetInt("MixBought") == 1)
        {
            mainBtnLevel[5].GetComponent<Image>().sprite = openedCategories;
            mainBtnLevel[5].transform.FindChild("letterImg").gameObject.SetActive(true);
            levelStatus[5] = true;
        }
        else
        {
            mainBtnLevel[5].GetComponent<Image>().sprite = lockedCategories[2];  
        }

        //Fruits
        if (PlayerPrefs.GetInt("FruitsBought") == 1)
        {
            mainBtnLevel[6].GetComponent<Image>().sprite = openedCategories;
            mainBtnLevel[6].transform.FindChild("letterImg").gameObject.SetActive(true);
            levelStatus[6] = true;
        }
        else
        {
            mainBtnLevel[6].GetComponent<Image>().sprite = lockedCategories[3];
        }

        //House
        if (PlayerPrefs.GetInt("HouseBought") == 1)
        {
            mainBtnLevel[7].GetComponent<Image>().sprite = openedCategories;
            mainBtnLevel[7].transform.FindChild("letterImg").gameObject.SetActive(true);
            levelStatus[7] = true;
        }
        else
        {
            mainBtnLevel[7].GetComponent<Image>().sprite = lockedCategories[4];
        }

        //Numbers
        if (PlayerPrefs.GetInt("NumbersBought") == 1)
        {
            mainBtnLevel[8].GetComponent<Image>().sprite = openedCategories;
            mainBtnLevel[8].transform.FindChild("letterImg").gameObject.SetActive(true);
            levelStatus[8] = true;
        }
        else
        {
            mainBtnLevel[8].GetComponent<Image>().sprite = lockedCategories[4];
        }

        //Trees
        if (PlayerPrefs.GetInt("TreesBought") == 1)
        {
            mainBtnLevel[9].GetComponent<Image>().sprite = openedCategories;
            mainBtnLevel[9].transform.FindChild("letterImg").gameObject.SetActive(true);
            levelStatus[9] = true;
        }
        else
        {
            mainBtnLevel[9].GetComponent<Image>().sprite = lockedCategories[5];
        }

        //Countries
        if (PlayerPrefs.GetInt("CountriesBought") == 1)
        {
            mainBtnLevel[10].GetComponent<Image>().sprite = openedCategories;
            mainBtnLevel[10].transform.FindChild("letterImg").gameObject.SetActive(true);
            levelStatus[10] = true;
        }
        else
        {
            mainBtnLevel[10].GetComponent<Image>().sprite = lockedCategories[6];
        }

     // Beginning maps its finished count directly instead of through analyzeLetter. For example, a
     // saved 2 shows firstLetter[3], while a value outside 0 to 4 leaves the sprite from the scene
     // unchanged.
     if (PlayerPrefs.GetInt("BeginningLevelFinished") == 0)
     {
         mainBtnLevel[0].transform.FindChild("letterImg").gameObject.GetComponent<Image>().sprite = firstLetter[0];
     }
     else if (PlayerPrefs.GetInt("BeginningLevelFinished") == 1)
     {
         mainBtnLevel[0].transform.FindChild("letterImg").gameObject.GetComponent<Image>().sprite = firstLetter[2];
     }
     else if (PlayerPrefs.GetInt("BeginningLevelFinished") == 2)
     {
         mainBtnLevel[0].transform.FindChild("letterImg").gameObject.GetComponent<Image>().sprite = firstLetter[3];
     }
     else if (PlayerPrefs.GetInt("BeginningLevelFinished") == 3)
     {
         mainBtnLevel[0].transform.FindChild("letterImg").gameObject.GetComponent<Image>().sprite = firstLetter[4];
     }
     else if (PlayerPrefs.GetInt("BeginningLevelFinished") == 4)
     {
         mainBtnLevel[0].transform.FindChild("letterImg").gameObject.GetComponent<Image>().sprite = firstLetter[6];
     }

     Debug.logger.Log("beginning finished ",PlayerPrefs.GetInt("BeginningLevelFinished"));

     // analyzeLetter turns a finished count and a level total into an index from 0 to 6. The
     // totals passed here (10, 10, 10, 15, 15, 20, 20, 15, 20, 20) set the band sizes. For
     // example, Fruits with 9 of 20 finished falls in the 9 to 12 band and shows seventhLetter[3].
     // The images are set for locked categories too, even where their letterImg may not be active.
     mainBtnLevel[1].transform.FindChild("letterImg").gameObject.GetComponent<Image>().sprite = secondLetter[analyzeLetter(PlayerPrefs.GetInt("AnimalsLevelFinished"), 10)];
     mainBtnLevel[2].transform.FindChild("letterImg").gameObject.GetComponent<Image>().sprite = thirdLetter[analyzeLetter(PlayerPrefs.GetInt("SportsLevelFinished"), 10)];
     mainBtnLevel[3].transform.FindChild("letterImg").gameObject.GetComponent<Image>().sprite = fourthLetter[analyzeLetter(PlayerPrefs.GetInt("TheOneLevelFinished"), 10)];
     mainBtnLevel[4].transform.FindChild("letterImg").gameObject.GetComponent<Image>().sprite = fifthLetter[analyzeLetter(PlayerPrefs.GetInt("LanguagesLevelFinished"), 15)];
     mainBtnLevel[5].transform.FindChild("letterImg").gameObject.GetComponent<Image>().sprite = sixthLetter[analyzeLetter(PlayerPrefs.GetInt("MixLevelFinished"), 15)];
     mainBtnLevel[6].transform.FindChild("letterImg").gameObject.GetComponent<Image>().sprite = seventhLetter[analyzeLetter(PlayerPrefs.GetInt("FruitsLevelFinished"), 20)];
     mainBtnLevel[7].transform.FindChild("letterImg").gameObject.GetComponent<Image>().sprite = eighthLetter[analyzeLetter(PlayerPrefs.GetInt("HouseLevelFinished"), 20)];
     mainBtnLevel[8].transform.FindChild("letterImg").gameObject.GetComponent<Image>().sprite = ninthLetter[analyzeLetter(PlayerPrefs.GetInt("NumbersLevelFinished"), 15)];
     mainBtnLevel[9].transform.FindChild("letterImg").gameObject.GetComponent<Image>().sprite = tenthLetter[analyzeLetter(PlayerPrefs.GetInt("TreesLevelFinished"), 20)];
     mainBtnLevel[10].transform.FindChild("letterImg").gameObject.GetComponent<Image>().sprite = eleventhLetter[analyzeLetter(PlayerPrefs.GetInt("CountriesLevelFinished"), 20)];
 

		// The first call comes after 1 second, then one every second. The method is named by
		// string, so renaming journeyAnimation without changing this string (and the one in
		// stopJourneyAnimation) silently stops the animation.
		InvokeRepeating("journeyAnimation", 1f, 1f);

        // The level list reopens only when both saved strings say the player came from a journey
        // game. ShowCalendar writes "leaderboard" into kindGame, so games started from the
        // calendar skip this restore. Each category name maps to its button index; an unrecognised
        // name leaves the menu on the grid. setupLevel is used here rather than OnClickLevels, so
        // no click sound plays, no unlock check runs and the stored category is not rewritten.
        if (PlayerPrefs.GetString("kindGame") == "journey" && PlayerPrefs.GetString("scene") == "game")
        {
            if (PlayerPrefs.GetString("category") == "Beginning")
            {
                setupLevel(0);
            }
            else if (PlayerPrefs.GetString("category") == "Animals")
            {
                setupLevel(1);
            }
            else if(PlayerPrefs.GetString("category") == "Sports")
            {
                setupLevel(2);
            }
            else if(PlayerPrefs.GetString("category") == "TheOne")
            {
                setupLevel(3);
            }
            else if (PlayerPrefs.GetString("category") == "Languages")
            {
                setupLevel(4);
            }
            else if (PlayerPrefs.GetString("category") == "Mix")
            {
                setupLevel(5);
            }
            else if (PlayerPrefs.GetString("category") == "Fruits")
            {
                setupLevel(6);
            }
            else if (PlayerPrefs.GetString("category") == "House")
            {
                setupLevel(7);
            }
            else if (PlayerPrefs.GetString("category") == "Numbers")
            {
                setupLevel(8);
            }
            else if (PlayerPrefs.GetString("category") == "Trees")
            {
                setupLevel(9);
            }
            else if (PlayerPrefs.GetString("category") == "Countries")
            {
                setupLevel(10);
            }
        }

    
    }

    


    /// <summary>
    /// Category button handler, where numBtn indexes mainBtnLevel, levelStatus and categoryCost
    /// together. An unlocked category fills and opens the level list. A locked one is bought if
    /// chalk allows, and the list only opens on the next click, once levelStatus has been set.
    /// </summary>
    public void OnClickLevels(int numBtn) 
    {

        // The buttonParams gameMode array must hold at least numLevels entries, because every
        // shown level i reads gameMode[i].
        int mainNumLevels = mainBtnLevel[numBtn].GetComponent<buttonParams>().numLevels;
		string[] gameMode = mainBtnLevel[numBtn].GetComponent<buttonParams>().gameMode;
        string gameType = mainBtnLevel[numBtn].GetComponent<buttonParams>().gameName;


        //animals bought or free
        if(levelStatus[numBtn])
        {
            journeyPanel.SetActive(true);
            GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().playClick();
            // The category is stored before the loop because every best-time and beaker key below
            // is built from the stored value. The game scene and the restore in Start also read it
            // back.
            PlayerPrefs.SetString("category", gameType);
            PlayerPrefs.SetString("lastSceneFromGame", "journeyLevel");
            // The loop runs over the whole pool and hides entries at or beyond numLevels. If
            // numLevels is larger than the pool, the extra levels simply have no button.
            for (int i = 0; i < btnLevel.Length; i++)
            {

                if (i < mainNumLevels)
                {
                    // Spanish and Portuguese share the word "Nivel". With any other language
                    // value, the text left from the previous category or the scene stays in place.
                    if (PlayerPrefs.GetString("language") == "english")
                    {
                        btnLevel[i].transform.FindChild("levelText").gameObject.GetComponent<Text>().text = "Level " + (i + 1);
                    }
                    else if (PlayerPrefs.GetString("language") == "spanish" || PlayerPrefs.GetString("language") == "portuguese")
                    {
                        btnLevel[i].transform.FindChild("levelText").gameObject.GetComponent<Text>().text = "Nivel " + (i + 1);
                    }

                    // The key combines the prefix, the category and the zero-based level, for
                    // example "BTJourneyAnimals3" for the fourth Animals level. A stored 10000 is
                    // treated as a placeholder and shown as "00:00"; a missing key reads as 0,
                    // which also formats as 00:00 through the branches below.
                    if (PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) != 10000)
                    {
                        // The stored value is split into seconds (value % 60) and minutes (value /
                        // 60, an integer division before Floor). Seconds under 10 get ":0" instead
                        // of ":", and minutes under 10 get a leading "0". For example, 125 gives 2
                        // and 5, shown as "best time 02:05", and 754 gives 12 and 34, shown as
                        // "best time 12:34".
                        if (Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60) < 10)
                        {
                            // This inner check only adds the leading zero for minutes; minutes of
                            // 100 or more simply print with more digits.
                            if (Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) < 10)
                            {
                                if (PlayerPrefs.GetString("language") == "english")
                                {
                                    btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "best time 0" + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":0" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                                }
                                else if (PlayerPrefs.GetString("language") == "spanish")
                                {
                                    btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "mejor tiempo 0" + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":0" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                                }
                                else if (PlayerPrefs.GetString("language") == "portuguese")
                                {
                                    btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "melhor tempo 0" + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":0" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                                }
                            }
                            else
                            {
                                if (PlayerPrefs.GetString("language") == "english")
                                {
                                    btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "best time " + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":0" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                                }
                                else if (PlayerPrefs.GetString("language") == "spanish")
                                {
                                    btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "mejor tiempo " + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":0" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                                }
                                else if (PlayerPrefs.GetString("language") == "portuguese")
                                {
                                    btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "melhor tempo " + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":0" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                                }
                            }
                        }
                        else
                        {
                            if (Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) < 10)
                            {
                                if (PlayerPrefs.GetString("language") == "english")
                                {
                                    btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "best time 0" + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                                }
                                else if (PlayerPrefs.GetString("language") == "spanish")
                                {
                                    btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "mejor tiempo 0" + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                                }
                                else if (PlayerPrefs.GetString("language") == "portuguese")
                                {
                                    btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "melhor tempo 0" + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                                }
                            }
                            else
                            {
                                if (PlayerPrefs.GetString("language") == "english")
                                {
                                    btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "best time " + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                                }
                                else if (PlayerPrefs.GetString("language") == "spanish")
                                {
                                    btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "mejor tiempo " + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                                }
                                else if (PlayerPrefs.GetString("language") == "portuguese")
                                {
                                    btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "melhor tempo " + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (PlayerPrefs.GetString("language") == "english")
                        {
                            btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "best time 00:00";
                        }
                        else if (PlayerPrefs.GetString("language") == "spanish")
                        {
                            btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "mejor tiempo 00:00";
                        }
                        else if (PlayerPrefs.GetString("language") == "portuguese")
                        {
                            btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "melhor tempo 00:00";
                        }
                    }

                    // An unrecognised mode string leaves the icon from the previous category on
                    // this reused button.
                    if(gameMode[i] == "normal")
                    {
                        btnLevel[i].transform.FindChild("gameMode").gameObject.GetComponent<Image>().sprite = gameModeImg[0];
                    }
                    else if(gameMode[i] == "blitz")
                    {
                        btnLevel[i].transform.FindChild("gameMode").gameObject.GetComponent<Image>().sprite = gameModeImg[1];
                    }
                    else if (gameMode[i] == "shuffle")
                    {
                        btnLevel[i].transform.FindChild("gameMode").gameObject.GetComponent<Image>().sprite = gameModeImg[2];
                    }
                    else if (gameMode[i] == "rush")
                    {
                        btnLevel[i].transform.FindChild("gameMode").gameObject.GetComponent<Image>().sprite = gameModeImg[3];
                    }

                    btnLevel[i].SetActive(true);

                    // Beaker bands: 0 maps to index 0, 1 to 1, 2 and 3 to 2, 4 and 5 to 3, 6 and 7
                    // to 4, 8 and 9 to 5, and 10 to 6. For example, a saved 7 shows beakerImg[4].
                    // Values above 10 match no branch and keep the previous sprite, while negative
                    // values fall into the "<= 3" branch.
                    if (PlayerPrefs.GetInt("Beaker" + PlayerPrefs.GetString("category") + i) == 0)
                    {
                        btnLevel[i].transform.FindChild("beaker").GetComponent<Image>().sprite = beakerImg[0];
                    }
                    else if (PlayerPrefs.GetInt("Beaker" + PlayerPrefs.GetString("category") + i) == 1)
                    {
                        btnLevel[i].transform.FindChild("beaker").GetComponent<Image>().sprite = beakerImg[1];
                    }
                    else if (PlayerPrefs.GetInt("Beaker" + PlayerPrefs.GetString("category") + i) <= 3)
                    {
                        btnLevel[i].transform.FindChild("beaker").GetComponent<Image>().sprite = beakerImg[2];
                    }
                    else if (PlayerPrefs.GetInt("Beaker" + PlayerPrefs.GetString("category") + i) <= 5)
                    {
                        btnLevel[i].transform.FindChild("beaker").GetComponent<Image>().sprite = beakerImg[3];
                    }
                    else if (PlayerPrefs.GetInt("Beaker" + PlayerPrefs.GetString("category") + i) <= 7)
                    {
                        btnLevel[i].transform.FindChild("beaker").GetComponent<Image>().sprite = beakerImg[4];
                    }
                    else if (PlayerPrefs.GetInt("Beaker" + PlayerPrefs.GetString("category") + i) <= 9)
                    {
                        btnLevel[i].transform.FindChild("beaker").GetComponent<Image>().sprite = beakerImg[5];
                    }
                    else if (PlayerPrefs.GetInt("Beaker" + PlayerPrefs.GetString("category") + i) == 10)
                    {
                        btnLevel[i].transform.FindChild("beaker").GetComponent<Image>().sprite = beakerImg[6];
                    }
                }
                else
                {
                    btnLevel[i].SetActive(false);
                }
            }
        }
        else
        {
            // The comparison is ">=", so the exact price is enough. For example, 25 chalk buys
            // Sports at 20 and leaves 5.
            if (PlayerPrefs.GetInt("totalChalk") >= categoryCost[numBtn])
            {
                // The category must be stored first, because the "Bought" key written below is
                // built from it.
                PlayerPrefs.SetString("category", gameType);
                PlayerPrefs.SetInt("totalChalk",PlayerPrefs.GetInt("totalChalk") - categoryCost[numBtn]);
                // The counter text is refreshed right away from the new saved total.
                chalkText.GetComponent<Text>().text = PlayerPrefs.GetInt("totalChalk").ToString();
                mainBtnLevel[numBtn].GetComponent<Image>().sprite = openedCategories;
                mainBtnLevel[numBtn].transform.FindChild("letterImg").gameObject.SetActive(true);
                // This saved flag is what Start reads on the next visit to keep the category
                // unlocked.
                PlayerPrefs.SetInt(PlayerPrefs.GetString("category") + "Bought", 1);
                levelStatus[numBtn] = true;
                // The award check runs after each successful purchase.
                GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().boxExplorerAwardFunction();

            }
            else 
            {
                NoCoinsForLevelPopUp.SetActive(true);
            }
        }

       
         // This runs after every click, including a failed purchase. The true argument lets it
         // find the ScrollRect even while the panel is still inactive.
         journeyPanel.GetComponentInChildren<ScrollRect>(true).verticalNormalizedPosition = 1f;

    }


    /// <summary>
    /// Fills the level list for a category the same way as the unlocked branch of OnClickLevels,
    /// but plays no click sound, does no unlock check and writes neither "category" nor
    /// "lastSceneFromGame". It relies on "category" already being stored, as it is when Start calls
    /// it on return from a game, and it does not reset the scroll position.
    /// </summary>
    public void setupLevel(int numBtn)
    {
        journeyPanel.SetActive(true);

        int mainNumLevels = mainBtnLevel[numBtn].GetComponent<buttonParams>().numLevels;
        string[] gameMode = mainBtnLevel[numBtn].GetComponent<buttonParams>().gameMode;

        for (int i = 0; i < btnLevel.Length; i++)
        {

            if (i < mainNumLevels)
            {
                if (PlayerPrefs.GetString("language") == "english")
                {
                    btnLevel[i].transform.FindChild("levelText").gameObject.GetComponent<Text>().text = "Level " + (i + 1);
                }
                else if (PlayerPrefs.GetString("language") == "spanish" || PlayerPrefs.GetString("language") == "portuguese")
                {
                    btnLevel[i].transform.FindChild("levelText").gameObject.GetComponent<Text>().text = "Nivel " + (i + 1);
                }

                // The key names, the 10000 placeholder, the time formatting and the beaker bands
                // here match OnClickLevels line for line, so any change to one copy must be
                // repeated in the other.
                if (PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) != 10000)
                {
                    if (Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60) < 10)
                    {
                        if (Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) < 10)
                        {
                            if (PlayerPrefs.GetString("language") == "english")
                            {
                                btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "best time 0" + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":0" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                            }
                            else if (PlayerPrefs.GetString("language") == "spanish")
                            {
                                btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "mejor tiempo 0" + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":0" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                            }
                            else if (PlayerPrefs.GetString("language") == "portuguese")
                            {
                                btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "melhor tempo 0" + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":0" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                            }
                        }
                        else
                        {
                            if (PlayerPrefs.GetString("language") == "english")
                            {
                                btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "best time " + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":0" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                            }
                            else if (PlayerPrefs.GetString("language") == "spanish")
                            {
                                btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "mejor tiempo " + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":0" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                            }
                            else if (PlayerPrefs.GetString("language") == "portuguese")
                            {
                                btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "melhor tempo " + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":0" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                            }
                        }
                    }
                    else
                    {
                        if (Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) < 10)
                        {
                            if (PlayerPrefs.GetString("language") == "english")
                            {
                                btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "best time 0" + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                            }
                            else if (PlayerPrefs.GetString("language") == "spanish")
                            {
                                btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "mejor tiempo 0" + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                            }
                            else if (PlayerPrefs.GetString("language") == "portuguese")
                            {
                                btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "melhor tempo 0" + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                            }
                        }
                        else
                        {
                            if (PlayerPrefs.GetString("language") == "english")
                            {
                                btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "best time " + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                            }
                            else if (PlayerPrefs.GetString("language") == "spanish")
                            {
                                btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "mejor tiempo " + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                            }
                            else if (PlayerPrefs.GetString("language") == "portuguese")
                            {
                                btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "melhor tempo " + Mathf.Floor(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) / 60) + ":" + Mathf.RoundToInt(PlayerPrefs.GetInt("BTJourney" + PlayerPrefs.GetString("category") + i) % 60);
                            }
                        }
                    }
                }
                else
                {
                    if (PlayerPrefs.GetString("language") == "english")
                    {
                        btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "best time 00:00";
                    }
                    else if (PlayerPrefs.GetString("language") == "spanish")
                    {
                        btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "mejor tiempo 00:00";
                    }
                    else if (PlayerPrefs.GetString("language") == "portuguese")
                    {
                        btnLevel[i].transform.FindChild("bestTime").gameObject.GetComponent<Text>().text = "melhor tempo 00:00";
                    }
                }

                if (gameMode[i] == "normal")
                {
                    btnLevel[i].transform.FindChild("gameMode").gameObject.GetComponent<Image>().sprite = gameModeImg[0];
                }
                else if (gameMode[i] == "blitz")
                {
                    btnLevel[i].transform.FindChild("gameMode").gameObject.GetComponent<Image>().sprite = gameModeImg[1];
                }
                else if (gameMode[i] == "shuffle")
                {
                    btnLevel[i].transform.FindChild("gameMode").gameObject.GetComponent<Image>().sprite = gameModeImg[2];
                }
                else if (gameMode[i] == "rush")
                {
                    btnLevel[i].transform.FindChild("gameMode").gameObject.GetComponent<Image>().sprite = gameModeImg[3];
                }

                btnLevel[i].SetActive(true);

                if (PlayerPrefs.GetInt("Beaker" + PlayerPrefs.GetString("category") + i) == 0)
                {
                    btnLevel[i].transform.FindChild("beaker").GetComponent<Image>().sprite = beakerImg[0];
                }
                else if (PlayerPrefs.GetInt("Beaker" + PlayerPrefs.GetString("category") + i) == 1)
                {
                    btnLevel[i].transform.FindChild("beaker").GetComponent<Image>().sprite = beakerImg[1];
                }
                else if (PlayerPrefs.GetInt("Beaker" + PlayerPrefs.GetString("category") + i) <= 3)
                {
                    btnLevel[i].transform.FindChild("beaker").GetComponent<Image>().sprite = beakerImg[2];
                }
                else if (PlayerPrefs.GetInt("Beaker" + PlayerPrefs.GetString("category") + i) <= 5)
                {
                    btnLevel[i].transform.FindChild("beaker").GetComponent<Image>().sprite = beakerImg[3];
                }
                else if (PlayerPrefs.GetInt("Beaker" + PlayerPrefs.GetString("category") + i) <= 7)
                {
                    btnLevel[i].transform.FindChild("beaker").GetComponent<Image>().sprite = beakerImg[4];
                }
                else if (PlayerPrefs.GetInt("Beaker" + PlayerPrefs.GetString("category") + i) <= 9)
                {
                    btnLevel[i].transform.FindChild("beaker").GetComponent<Image>().sprite = beakerImg[5];
                }
                else if (PlayerPrefs.GetInt("Beaker" + PlayerPrefs.GetString("category") + i) == 10)
                {
                    btnLevel[i].transform.FindChild("beaker").GetComponent<Image>().sprite = beakerImg[6];
                }
            }
            else
            {
                // Pool entries beyond this category's level count are hidden.
                btnLevel[i].SetActive(false);
            }
        }

    }


    /// <summary>
    /// Closing a level list shows the calendar guide once, and only after the general instructions
    /// flag is set. showCalGuide writes calendarInsDone as it shows the guide, so it is never
    /// shown twice.
    /// </summary>
    public void OnCloseLevels()
    {
        GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().playClick();
        journeyPanel.SetActive(false);

        // Both flags are compared for exact values, and missing keys read as 0.
        if (PlayerPrefs.GetInt("GameInstructions") == 1 && PlayerPrefs.GetInt("calendarInsDone") == 0)
        {
            GameObject.Find("PopUpsScript").gameObject.GetComponent<PopUpScript>().showCalGuide();
        }

    }

    /// <summary>
    /// Switching kindGame to "leaderboard" keeps the restore in Start, which requires "journey",
    /// from reopening a level list after a calendar game.
    /// </summary>
    public void ShowCalendar()
    {
        GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().playClick();
        calendarPanel.SetActive(true);
        PlayerPrefs.SetString("kindGame", "leaderboard");
    }

    /// <summary>
    /// Restores "journey" so the next return from a game can reopen the level list again.
    /// </summary>
    public void CloseCalendar()
    {
        GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().playClick();
        calendarPanel.SetActive(false);
        PlayerPrefs.SetString("kindGame", "journey");
    }


    /// <summary>
    /// Returns to the category grid and hides both sub-panels, whichever was open; back from the
    /// calendar, the journey kind comes back as with CloseCalendar.
    /// </summary>
    public void BackToCategories()
    {
        GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().playClick();
        PlayerPrefs.SetString("kindGame", "journey");
        categoryPanel.SetActive(true);
        calendarPanel.SetActive(false);
        journeyPanel.SetActive(false);
    }


    /// <summary>
    /// Maps a finished count to a progress image index from 0 to 6 using bands scaled to the
    /// category size. Zero maps to 0, a full count maps to 6 and one short of full maps to 5. For a
    /// total of 10 the bands are 1-2, 3-4, 5-6, 7-8, 9 and 10; for 15 they are 1-3, 4-6, 7-9,
    /// 10-12, 13-14 and 15; for 20 they are 1-4, 5-8, 9-12, 13-16, 17-19 and 20. For example, (7,
    /// 15) returns 3. Totals other than 10, 15 or 20, and counts above the total, return 0, while a
    /// negative count lands in the first band and returns 1.
    /// </summary>
    public int analyzeLetter(int numFinished, int totalLevel)
    {
        int imageNum = 0;

        if(totalLevel == 10)
        {
            if(numFinished == 0)
            {
                imageNum = 0;
            }
            else if(numFinished <= 2)
            {
                imageNum = 1;
            }
            else if(numFinished <= 4)
            {
                imageNum = 2;
            }
            else if(numFinished <= 6)
            {
                imageNum = 3;
            }
            else if(numFinished <= 8)
            {
                imageNum = 4;
            }
            else if(numFinished <= 9)
            {
                imageNum = 5;
            }
            else if(numFinished <= 10)
            {
                imageNum = 6;
            }
        }
        else if(totalLevel == 15)
        {
            if (numFinished == 0)
            {
                imageNum = 0;
            }
            else if (numFinished <= 3)
            {
                imageNum = 1;
            }
            else if (numFinished <= 6)
            {
                imageNum = 2;
            }
            else if (numFinished <= 9)
            {
                imageNum = 3;
            }
            else if (numFinished <= 12)
            {
                imageNum = 4;
            }
            else if (numFinished <= 14)
            {
                imageNum = 5;
            }
            else if (numFinished <= 15)
            {
                imageNum = 6;
            }
        }
        else if(totalLevel == 20)
        {
            if (numFinished == 0)
            {
                imageNum = 0;
            }
            else if (numFinished <= 4)
            {
                imageNum = 1;
            }
            else if (numFinished <= 8)
            {
                imageNum = 2;
            }
            else if (numFinished <= 12)
            {
                imageNum = 3;
            }
            else if (numFinished <= 16)
            {
                imageNum = 4;
            }
            else if (numFinished <= 19)
            {
                imageNum = 5;
            }
            else if (numFinished <= 20)
            {
                imageNum = 6;
            }
        }

        return imageNum;
    }

	/// <summary>
	/// Each timer tick restarts "JourneyBtnAnim" from its beginning on one category button, then
	/// moves to the next. After the last button, one tick only resets the index without playing
	/// anything, so with 11 buttons a full sweep takes 12 seconds.
	/// </summary>
	public void journeyAnimation()
	{
		if (countAnimRef < mainBtnLevel.Length)
		{
			mainBtnLevel[countAnimRef].GetComponent<Animator>().Play("JourneyBtnAnim",-1,0f);
			countAnimRef++;
		}
		else
		{
			countAnimRef = 0;
		}
	}

	/// <summary>
	/// CancelInvoke matches by method name, so it stops only the timer started in Start under the
	/// same string.
	/// </summary>
	public void stopJourneyAnimation()
	{
		CancelInvoke("journeyAnimation");
	}

	/// <summary>
	/// Uses a separate "totalCoins" balance with a fixed price of 5. The coins are deducted before
	/// MainMenuBtns.Play(0) is called on the "MainMenuController" object, and the same not-enough
	/// popup as the chalk unlock is shown when the balance is short.
	/// </summary>
	public void buyForLeaderboard(){

		if (PlayerPrefs.GetInt("totalCoins")>= 5)
		{
			PlayerPrefs.SetInt("totalCoins",PlayerPrefs.GetInt("totalCoins") - 5);
			GameObject.Find("MainMenuController").GetComponent<MainMenuBtns>().Play(0);
		}
		else
		{
			NoCoinsForLevelPopUp.SetActive(true);
		}

	}

}
