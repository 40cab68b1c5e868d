/*
 * Builds a word-search grid of letter tiles from arrays supplied by the PlaceWords component on
 * the same object, and turns one-finger swipes across it into words checked against the words
 * still to find. OnEnable resets the round, fills the word labels and calls OnArrangeBoard, which
 * places one Gem per cell with spacing and scale chosen by the "grid" PlayerPrefs string. Once
 * statusOfGame sets gameStarted, TouchAngle picks the touched gem on Began, rebuilds matchList and
 * word along one of eight directions on Moved, and scores the word on Ended. Hint and shuffle
 * power-ups run through short coroutines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ExtensionMethods;

/// <summary>
/// Needs a PlaceWords component on the same GameObject and scene objects named MainMenuScript and
/// GamePlayController, which are looked up by name at run time; delayReset also looks up an object
/// named Board to reach PlaceWords.
/// </summary>
public class Board : MonoBehaviour {
	/// <summary>
	/// Row and column counts the layout loops run over. They are set on every arrange, from
	/// mainSetupboard or, in leaderboard games, from PlayerPrefs, so the arrays from PlaceWords
	/// must be at least this size in each dimension.
	/// </summary>
	public int GridRow;
	public int GridCol;
	/// <summary>
	/// Menu component whose row and col give the grid size outside leaderboard games.
	/// </summary>
	public MainMenuBtns mainSetupboard;
	public GameObject gemPrefab;
	public Gem currGem;
	
	
	public List<string> letters;
	public List<string> numbers;
	/// <summary>
	/// Gems on the current swipe, in path order starting with the touched gem; rebuilt from scratch
	/// on every Moved frame and cleared when the touch ends.
	/// </summary>
	public List<Gem> matchList = new List<Gem>();
	/// <summary>
	/// Words still to find, taken from PlaceWords in OnEnable. A released word is removed from it
	/// unless the "type" pref is 3, and its order sets the index passed to RemoveWord.
	/// </summary>
	public List<string> dictionary2;
	/// <summary>
	/// Concatenation of each path gem's color string; compared against dictionary2 on release and
	/// shown in WORD.
	/// </summary>
	public string word = string.Empty;
	
	public string[] dictionary =  new string[] { "puddles" };
	/// <summary>
	/// Tiles whose letter number is 2, in the row-major order they were created; OnStartHint picks
	/// its gem from this list.
	/// </summary>
	public List<GameObject> hitList = new List<GameObject>();
	/// <summary>
	/// Static, so every Board shares it. It holds each tile created by the last arrange, and the
	/// touch hit test scans it.
	/// </summary>
	public static List<Gem> gems = new List<Gem>();
	
	/// <summary>
	/// Layout cursor: xPos advances per column and returns to 0 each row, yPos advances per row, so
	/// row 0 sits at the bottom.
	/// </summary>
	private float xPos;
	private float yPos;
	
	public string direction;
	
	/// <summary>
	/// World point where the current swipe started; angle is measured from here to the current
	/// touch.
	/// </summary>
	private Vector3 startPos;
	private Vector3 currPos;
	/// <summary>
	/// Degrees from Mathf.Atan2, in the range -180 to 180, with 0 pointing right and 90 pointing
	/// up.
	/// </summary>
	private float angle;
	/// <summary>
	/// Gem under the touch that started the swipe; null until a hit test succeeds, and set back to
	/// null when the touch ends.
	/// </summary>
	public Gem selectedGem;
	
	/// <summary>
	/// wordsToFind is this round's word count. wordsFound grows by one per match; once it equals
	/// the "wordCount" pref, no reshuffle is scheduled and Update sets Completed.
	/// </summary>
	public int wordsToFind;
	public int wordsFound;
	public List<String> wordCompleted;
	public List<Vector3> saveHintScale = new List<Vector3>();
	public List<Text> WordsText;
	
	/// <summary>
	/// One label array per word group; the "wordGroup" pref, 0 to 4, picks which array becomes
	/// WordsText. Each array needs at least as many labels as the round has words.
	/// </summary>
	public Text[] levelOneWords;
	public Text[] levelTwoWords;
	public Text[] levelThreeWords;
	public Text[] levelFourWords;
	public Text[] levelFiveWords;
	
	public GameObject WordsCollector;
	public Text Words_To_Find_Text;
	public bool OnGameMode;
	
	/// <summary>
	/// Board position captured in Awake and put back before each rebuild, because OnArrangeBoard
	/// moves the board to a fixed point.
	/// </summary>
	private Vector3 objPos;
	/// <summary>
	/// Sprites for the fourteen accented letters, indexed 0 to 13 in the order TurnBlue and
	/// TurnGreen test them (à first, ç last). Both lists need all fourteen entries.
	/// </summary>
	public List<Sprite> specialCharacters = new List<Sprite>();
	public List<Sprite> specialCharactersHighlighted = new List<Sprite>();
	/// <summary>
	/// One-based position in dictionary2 of the matched word, passed to RemoveWord. The loop keeps
	/// counting past a match, but the value is read at the match.
	/// </summary>
	private int countIndex;
	/// <summary>
	/// Set by shuffleFunction and cleared by delayReset after it reshuffles once.
	/// </summary>
	private bool isShufflerBtn;
	/// <summary>
	/// One flag per number of letters added after the first gem. The chalk sound plays only the
	/// first time a swipe reaches a new length, and every flag is cleared when a release matches a
	/// word or shakes.
	/// </summary>
	private bool[] finishedChalkSound = new bool[16];
	private bool madeSound;
	
	/// <summary>
	/// Matches found by the current release; zero together with gemsSelected of 1 makes the swipe
	/// count as wrong.
	/// </summary>
	private int numListCorrect;
	/// <summary>
	/// Gate for all touch handling; set only through statusOfGame.
	/// </summary>
	private bool gameStarted;
	/// <summary>
	/// Set to 0 when a touch begins and to 1 by TurnBlue once it restores any gem not yet found.
	/// </summary>
	private int gemsSelected;
	/// <summary>
	/// Index in hitList of the hinted gem; getColor holds that gem's color from before the red
	/// tint.
	/// </summary>
	private int numSelect;
	private Color32 getColor;
	/// <summary>
	/// True from a successful hint until stopShake finishes, so a second hint cannot start while
	/// one is showing.
	/// </summary>
	private bool startHint;
	
	/// <summary>
	/// Label showing the word being swiped.
	/// </summary>
	public Text WORD;

	private bool Completed;
	private float speed = 1f;
	private float amount = 1f;

	/// <summary>
	/// Grid size from the menu component; used outside leaderboard games.
	/// </summary>
	public void Get_Grid_Size() {
		GridRow = mainSetupboard.row;
		GridCol = mainSetupboard.col;
	}
	/// <summary>
	/// Grid size saved in PlayerPrefs for leaderboard games. A missing key reads as 0, which leaves
	/// the layout loops with nothing to build.
	/// </summary>
	public void Get_Grid_Size2() {
		GridRow = PlayerPrefs.GetInt ("leaderboardRow");
		GridCol = PlayerPrefs.GetInt ("leaderboardCol");
	}

	void OnResetValues() {
	}
	
	/// <summary>
	/// Runs before the first OnEnable, so objPos holds the position set in the scene, not one
	/// written by OnArrangeBoard.
	/// </summary>
	void Awake() {
		objPos = gameObject.transform.position;
	}

	/// <summary>
	/// Starts a fresh round each time the board is enabled: resets counters and selection state,
	/// clears old tiles and labels, loads the word list and rebuilds the grid. The labels must be
	/// chosen before they are filled, and the grid size read before OnArrangeBoard runs.
	/// </summary>
	void OnEnable () { 
		// Tells the menu script that a round is in progress, alongside this object's own flag.
		GameObject.Find ("MainMenuScript").GetComponent<MainMenuScript> ().OnGameMode = true;
		OnGameMode = true;
		// Position goes back to objPos before the rebuild because tiles keep their world position
		// when parented, so their local positions become offsets from this point.
		gameObject.transform.position = objPos;
		selectedGem = null;
		wordsToFind = 0;
		wordsFound = 0;
		xPos = 0;
		yPos = 0;
		GridRow = 0;
		GridCol = 0;
		angle = 0;
		startPos = new Vector3 (0,0,0);
		currPos = new Vector3 (0,0,0);
		startHint = false;
		// destroy all children everytime the board is enabled.
		foreach (Transform child in transform) {
			// Destroy takes effect at the end of the frame, so the old tiles are still children
			// while OnArrangeBoard adds new ones. Clearing gems and hitList keeps the old tiles
			// out of hit tests and hints.
			Destroy(child.gameObject);
		}
		WordsText.Clear();
		hitList.Clear();
		gems.Clear ();
		
		// Get Words Text labels available based off of the word group
		if (PlayerPrefs.GetInt ("wordGroup") == 0) {
			for (int i = 0; i < levelOneWords.Length; i++) {
				WordsText.Add (levelOneWords [i]);
				levelOneWords [i].GetComponent<Text> ().text = string.Empty;
			}
		} else if (PlayerPrefs.GetInt ("wordGroup") == 1) {
			for (int i = 0; i < levelTwoWords.Length; i++) {
				WordsText.Add (levelTwoWords [i]);
				levelTwoWords [i].GetComponent<Text> ().text = string.Empty;
			}
		} else if (PlayerPrefs.GetInt ("wordGroup") == 2) {
			for (int i = 0; i < levelThreeWords.Length; i++) {
				WordsText.Add (levelThreeWords [i]);
				levelThreeWords [i].GetComponent<Text> ().text = string.Empty;
			}
		} else if (PlayerPrefs.GetInt ("wordGroup") == 3) {
			for (int i = 0; i < levelFourWords.Length; i++) {
				WordsText.Add (levelFourWords [i]);
				levelFourWords [i].GetComponent<Text> ().text = string.Empty;
			}
		} else if (PlayerPrefs.GetInt ("wordGroup") == 4) {
			for (int i = 0; i < levelFiveWords.Length; i++) {
				WordsText.Add (levelFiveWords [i]);
				levelFiveWords [i].GetComponent<Text> ().text = string.Empty;
			}
		}
			        
		// Leaderboard games clear the word display to a single space and read the grid size from
		// PlayerPrefs; other games ask the menu.
		if(PlayerPrefs.GetString("kindGame") == "leaderboard"){
			WORD.text = " ";
			Get_Grid_Size2 ();
		}
		else{
			Get_Grid_Size ();
		}
		
		// Word list for this round; its count sets how many labels are filled below.
		dictionary2 = GetComponent<PlaceWords>().GetDictionay();
		
		wordsToFind = dictionary2.Count;
		
		for(int i = 0; i < dictionary2.Count; i++) {
			// Words are shown uppercase, and the label's name is set to the same text so the label
			// can be found by its word.
			WordsText[i].text = dictionary2[i].ToUpper();
			WordsText [i].name = dictionary2 [i].ToUpper ();
			if (PlayerPrefs.GetInt ("wordGroup") == 0) {
				levelOneWords [i].GetComponent<Text> ().text = dictionary2 [i].ToUpper ();
			} else if (PlayerPrefs.GetInt ("wordGroup") == 1) {
				levelTwoWords [i].GetComponent<Text> ().text = dictionary2 [i].ToUpper ();
			} else if (PlayerPrefs.GetInt ("wordGroup") == 2) {
				levelThreeWords [i].GetComponent<Text> ().text = dictionary2 [i].ToUpper ();
			} else if (PlayerPrefs.GetInt ("wordGroup") == 3) {
				levelFourWords [i].GetComponent<Text> ().text = dictionary2 [i].ToUpper ();
			} else if (PlayerPrefs.GetInt ("wordGroup") == 4) {
				levelFiveWords [i].GetComponent<Text> ().text = dictionary2 [i].ToUpper ();
			}
		}
		
		// OnArrangeBoard clears WordsText, so the label texts are written before this call; the
		// level arrays still hold the labels.
		OnArrangeBoard();
	}
	
	/// <summary>
	/// Acts only when no hint is showing and GamePlayController.ExtensionPowerup("hint") returns
	/// true. It then tints the first gem in hitList whose isfirstLetterChar is set and whose color
	/// is not empty, plays HintAnim2 on it, and starts stopShake to undo this after five seconds.
	/// If no gem qualifies, the award calls have still run and startHint stays false.
	/// </summary>
	public void OnStartHint() {
		if (startHint == false && GameObject.Find ("GamePlayController").GetComponent<GamePlayController> ().ExtensionPowerup("hint") == true) {
			GameObject.Find("MainMenuScript").GetComponent<MainMenuScript> ().powerUpAwardFunction ("hint");
			GameObject.Find("MainMenuScript").GetComponent<MainMenuScript> ().wordHelperAwardFunction ();
			for (int i = 0; i < hitList.Count; i++) {
				// TurnGreen clears isfirstLetterChar on the gems of found words, so the hint moves
				// on to a word not yet found.
				if (hitList [i].GetComponent<Gem> ().isfirstLetterChar && hitList [i].GetComponent<Gem>().color != string.Empty) {
					numSelect = i;
					startHint = true;
					// The color is saved before the red tint so stopShake can put it back.
					getColor = hitList[numSelect].GetComponent<SpriteRenderer>().color;
					hitList [numSelect].GetComponent<SpriteRenderer> ().color = new Color32 (252, 100, 100, 255);
					hitList [numSelect].GetComponent<Animator> ().Play ("HintAnim2");
					StartCoroutine (stopShake ());
				
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores the hinted gem after 5 seconds, unless a shuffle has destroyed it, and frees the
	/// next hint.
	/// </summary>
	IEnumerator stopShake () {
		// Taken before the wait, since hitList is rebuilt by any rearrange during those five
		// seconds and numSelect could then point at a different tile.
		GameObject hinted = hitList [numSelect];
		yield return new WaitForSeconds (5);
		if (hinted != null) {
			hinted.GetComponent<SpriteRenderer> ().color = getColor;
			hinted.GetComponent<Animator> ().Play ("StopAnim");
		}
		startHint = false;
	}
	
	/// <summary>
	/// Rebuilds the tiles without touching dictionary2, the counters or the label texts, so
	/// progress in the round carries over. The position is restored first, as in OnEnable.
	/// </summary>
	public void OnResetArrange() {
		WordsText.Clear();
		gameObject.transform.position = objPos;
		foreach (Transform child in transform) {
			Destroy(child.gameObject);
		}
		OnArrangeBoard();
	}
	
	/// <summary>
	/// Places one tile per cell in row-major order, then moves and scales the whole board into
	/// view. Each tile gets its letter, letter number and lock value from PlaceWords' arrays at the
	/// same [row, col].
	/// </summary>
	void OnArrangeBoard() {
		// Scale goes back to 1 before tiles are parented. Setting transform.parent keeps world
		// scale and position, so a board still shrunk from the last layout would give the new
		// tiles larger local scale and spacing, and they would come out too big once the board is
		// scaled again.
		gameObject.transform.localScale = new Vector3 (1F, 1F, 1F);
		// The three arrays are indexed [row, col] and must cover GridRow by GridCol.
		char[,] grid = GetComponent<PlaceWords>().GetGrid();
		int[,] letterNums = GetComponent<PlaceWords>().getLetterNum();
		int[,] letterLocks = GetComponent<PlaceWords>().getLetterLockIn();
		if(PlayerPrefs.GetString("kindGame") == "leaderboard"){
			Get_Grid_Size2 ();
		}
		else{
			Get_Grid_Size();
		}
		xPos = 0;
		yPos = 0;
		
		// Tracking lists are emptied here; the old children themselves are destroyed by the
		// callers.
		WordsText.Clear();
		hitList.Clear();
		gems.Clear ();
		
		// loop  for rows and columns of the board
		for(int row = 0; row < GridRow; row++) {
			for(int col = 0; col < GridCol; col++) {
				// The tile is created unparented, so the localPosition set below acts as a world
				// position until the tile is parented with world position kept.
				GameObject gem = Instantiate(gemPrefab, new Vector3(xPos, yPos, 0.0F), Quaternion.identity);

				// Each "grid" string has its own offset and tile scale. The string selects spacing
				// only; the loop bounds come from GridRow and GridCol.
				if (PlayerPrefs.GetString ("grid") == "6x6") {
					gem.transform.localPosition = new Vector3 (xPos - .475F, yPos - .05F, 0);
					gem.transform.localScale = new Vector3 (1.1F, 1.1F, gem.transform.localScale.z);

				} else if (PlayerPrefs.GetString ("grid") == "6x7") {
					gem.transform.localPosition = new Vector3 (xPos - .575F, yPos + .3F, 0);
					gem.transform.localScale = new Vector3 (0.9F, 0.9F, gem.transform.localScale.z);

				} else if (PlayerPrefs.GetString ("grid") == "7x6") {
					gem.transform.localPosition = new Vector3 (xPos - .3F, yPos - .3F, 0);
					gem.transform.localScale = new Vector3 (0.9F, 0.9F, gem.transform.localScale.z);

				} else if (PlayerPrefs.GetString ("grid") == "7x7") {
					gem.transform.localPosition = new Vector3 (xPos - .525F, yPos - .1F, 0);
					gem.transform.localScale = new Vector3 (0.9F, 0.9F, gem.transform.localScale.z);

				} else if (PlayerPrefs.GetString ("grid") == "7x8") {
					gem.transform.localPosition = new Vector3 (xPos - .6F, yPos + .3F , 0);
					gem.transform.localScale = new Vector3 (0.8F, 0.8F, gem.transform.localScale.z);

				} else if (PlayerPrefs.GetString ("grid") == "8x7") {
					gem.transform.localPosition = new Vector3 (xPos - .4F, yPos - .25F , 0);
					gem.transform.localScale = new Vector3 (0.84F, 0.84F, gem.transform.localScale.z);

				} else if (PlayerPrefs.GetString ("grid") == "8x8") {
					gem.transform.localPosition = new Vector3 (xPos - .65F, yPos - .15F , 0);
					gem.transform.localScale = new Vector3 (0.82F, 0.82F, gem.transform.localScale.z);

				} else if (PlayerPrefs.GetString ("grid") == "8x9") {
					gem.transform.localPosition = new Vector3 (xPos - .75F, yPos + .15F , 0);
					gem.transform.localScale = new Vector3 (0.76F, 0.76F, gem.transform.localScale.z);

				} else if (PlayerPrefs.GetString ("grid") == "9x8") {
					gem.transform.localPosition = new Vector3 (xPos - .5F, yPos - .35F , 0);
					gem.transform.localScale = new Vector3 (0.78F, 0.78F, gem.transform.localScale.z);

				} else if (PlayerPrefs.GetString ("grid") == "9x9") {
					gem.transform.localPosition = new Vector3 (xPos - .75F, yPos - .225F , 0);
					gem.transform.localScale = new Vector3 (0.78F, 0.78F, gem.transform.localScale.z);

				} else if (PlayerPrefs.GetString ("grid") == "9x10") {
					gem.transform.localPosition = new Vector3 (xPos - .975F, yPos + .15F , 0);
					gem.transform.localScale = new Vector3 (0.68F, 0.68F, gem.transform.localScale.z);

				} else if (PlayerPrefs.GetString ("grid") == "10x10") {
					gem.transform.localPosition = new Vector3 (xPos - .975F, yPos - .25F , 0);
					gem.transform.localScale = new Vector3 (0.68F, 0.68F, gem.transform.localScale.z);

				} else if (PlayerPrefs.GetString ("grid") == "11x10") {
					gem.transform.localPosition = new Vector3 (xPos - .90F, yPos - .60F , 0);
					gem.transform.localScale = new Vector3 (0.62F, 0.62F, gem.transform.localScale.z);

				} else if (PlayerPrefs.GetString ("grid") == "11x11") {
					gem.transform.localPosition = new Vector3 (xPos - 1.05F, yPos - .35F , 0);
					gem.transform.localScale = new Vector3 (0.62F, 0.62F, gem.transform.localScale.z);

				} else if (PlayerPrefs.GetString ("grid") == "12x12") {
					gem.transform.localPosition = new Vector3 (xPos - 1.2F, yPos - .35F , 0);
					gem.transform.localScale = new Vector3 (0.58F, 0.58F, gem.transform.localScale.z);

				} else if (PlayerPrefs.GetString ("grid") == "13x13") {
					gem.transform.localPosition = new Vector3 (xPos - 1.35F, yPos - .35F , 0);
					gem.transform.localScale = new Vector3 (0.54F, 0.54F, gem.transform.localScale.z);

				} else if (PlayerPrefs.GetString ("grid") == "14x14") {
					gem.transform.localPosition = new Vector3 (xPos - 1.45F, yPos - .55F , 0);
					gem.transform.localScale = new Vector3 (0.52F, 0.52F, gem.transform.localScale.z);

				} else if (PlayerPrefs.GetString ("grid") == "15x15") {
					gem.transform.localPosition = new Vector3 (xPos - 1.5F, yPos - .4F , 0);
					gem.transform.localScale = new Vector3 (0.52F, 0.52F, gem.transform.localScale.z);

				} else if (PlayerPrefs.GetString ("grid") == "16x16") {
					gem.transform.localPosition = new Vector3 (xPos - 1.7F, yPos - .6F , 0);
					gem.transform.localScale = new Vector3 (0.50F, 0.50F, gem.transform.localScale.z);

				}
				// The letter is passed as a one-character string; letterNums and letterLocks pass
				// straight through to the gem.
				gem.GetComponent<Gem>().CreateAlpha(grid[row,col].ToString(),letterNums[row,col],letterLocks[row,col]);
				// Cells with letter number 2 become hint candidates.
				if(letterNums[row,col] == 2) {
					hitList.Add(gem.gameObject);
				}
				
				// Assigning transform.parent keeps the tile's world position, so its local
				// position becomes its offset from the board's position at that moment.
				gem.transform.parent = gameObject.transform;
				// Column step for this grid string. The row step below uses the same value for
				// each size, so cells are square.
				if (PlayerPrefs.GetString ("grid") == "6x6") {
					xPos = xPos + .87F;
				} else if (PlayerPrefs.GetString ("grid") == "6x7") {
					xPos = xPos + .76F;
				} else if (PlayerPrefs.GetString ("grid") == "7x6") {
					xPos = xPos + .81F;
				} else if (PlayerPrefs.GetString ("grid") == "7x7") {
					xPos = xPos + .75F;
				} else if (PlayerPrefs.GetString ("grid") == "7x8") {
					xPos = xPos + .72F;
				} else if (PlayerPrefs.GetString ("grid") == "8x7") {
					xPos = xPos + .76F;
				} else if (PlayerPrefs.GetString ("grid") == "8x8") {
					xPos = xPos + .73F;
				} else if (PlayerPrefs.GetString ("grid") == "8x9") {
					xPos = xPos + .70F;
				} else if (PlayerPrefs.GetString ("grid") == "9x8") {
					xPos = xPos + .72F;
				} else if (PlayerPrefs.GetString ("grid") == "9x9") {
					xPos = xPos + .70F;
				} else if (PlayerPrefs.GetString ("grid") == "9x10") {
					xPos = xPos + .76F;
				} else if (PlayerPrefs.GetString ("grid") == "10x10") {
					xPos = xPos + .76F;
				} else if (PlayerPrefs.GetString ("grid") == "11x10") {
					xPos = xPos + .76F;
				} else if (PlayerPrefs.GetString ("grid") == "11x11") {
					xPos = xPos + .73F;
				} else if (PlayerPrefs.GetString ("grid") == "12x12") {
					xPos = xPos + .74F;
				} else if (PlayerPrefs.GetString ("grid") == "13x13") {
					xPos = xPos + .75F;
				} else if (PlayerPrefs.GetString ("grid") == "14x14") {
					xPos = xPos + .74F;
				} else if (PlayerPrefs.GetString ("grid") == "15x15") {
					xPos = xPos + .74F;
				} else if (PlayerPrefs.GetString ("grid") == "16x16") {
					xPos = xPos + .735F;
				} 
				
				// The tile is activated only after its letter, position and parent are set.
				gem.SetActive (true);
				// Row-major order, the same as creation.
				gems.Add(gem.GetComponent<Gem>());
			}
			
			// New row: back to the left edge and one step up.
			xPos = 0;
			if (PlayerPrefs.GetString ("grid") == "6x6") {
				yPos = yPos + .87F;
			} else if (PlayerPrefs.GetString ("grid") == "6x7") {
				yPos = yPos + .76F;
			} else if (PlayerPrefs.GetString ("grid") == "7x6") {
				yPos = yPos + .81F;
			} else if (PlayerPrefs.GetString ("grid") == "7x7") {
				yPos = yPos + .75F;
			} else if (PlayerPrefs.GetString ("grid") == "7x8") {
				yPos = yPos + .72F;
			} else if (PlayerPrefs.GetString ("grid") == "8x7") {
				yPos = yPos + .76F;
			} else if (PlayerPrefs.GetString ("grid") == "8x8") {
				yPos = yPos + .73F;
			} else if (PlayerPrefs.GetString ("grid") == "8x9") {
				yPos = yPos + .70F;
			} else if (PlayerPrefs.GetString ("grid") == "9x8") {
				yPos = yPos + .72F;
			} else if (PlayerPrefs.GetString ("grid") == "9x9") {
				yPos = yPos + .70F;
			} else if (PlayerPrefs.GetString ("grid") == "9x10") {
				yPos = yPos + .76F;
			} else if (PlayerPrefs.GetString ("grid") == "10x10") {
				yPos = yPos + .76F;
			} else if (PlayerPrefs.GetString ("grid") == "11x10") {
				yPos = yPos + .76F;
			} else if (PlayerPrefs.GetString ("grid") == "11x11") {
				yPos = yPos + .73F;
			} else if (PlayerPrefs.GetString ("grid") == "12x12") {
				yPos = yPos + .74F;
			} else if (PlayerPrefs.GetString ("grid") == "13x13") {
				yPos = yPos + .75F;
			} else if (PlayerPrefs.GetString ("grid") == "14x14") {
				yPos = yPos + .74F;
			} else if (PlayerPrefs.GetString ("grid") == "15x15") {
				yPos = yPos + .74F;
			} else if (PlayerPrefs.GetString ("grid") == "16x16") {
				yPos = yPos + .735F;
			} 
		}
		// Moves the board to a fixed point, then applies a board scale that shrinks as the grid
		// grows. Worked example for "16x16": the last column sits 15 × 0.735 = 11.025 units from
		// the first, and the 0.45 board scale brings that to about 4.96 world units.
		gameObject.transform.position = new Vector3 (-1.72f, -1.32f, 0);
		if (PlayerPrefs.GetString ("grid") == "6x6") {
			gameObject.transform.localScale = new Vector3 (1, 1, 0);
		} else if (PlayerPrefs.GetString ("grid") == "6x7") {
			gameObject.transform.localScale = new Vector3 (1, 1, 0);
		} else if (PlayerPrefs.GetString ("grid") == "7x6") {
			gameObject.transform.localScale = new Vector3 (1, 1, 0);
		} else if (PlayerPrefs.GetString ("grid") == "7x7") {
			gameObject.transform.localScale = new Vector3 (1, 1, 0);
		} else if (PlayerPrefs.GetString ("grid") == "7x8") {
			gameObject.transform.localScale = new Vector3 (0.9f, 0.9f, 0);
		} else if (PlayerPrefs.GetString ("grid") == "8x7") {
			gameObject.transform.localScale = new Vector3 (0.9f, 0.9f, 0);
		} else if (PlayerPrefs.GetString ("grid") == "8x8") {
			gameObject.transform.localScale = new Vector3 (0.9f, 0.9f, 0);
		} else if (PlayerPrefs.GetString ("grid") == "8x9") {
			gameObject.transform.localScale = new Vector3 (0.83f, 0.83f, 0);
		} else if (PlayerPrefs.GetString ("grid") == "9x8") {
			gameObject.transform.localScale = new Vector3 (0.85f, 0.85f, 0);
		} else if (PlayerPrefs.GetString ("grid") == "9x9") {
			gameObject.transform.localScale = new Vector3 (0.83f, 0.83f, 0);
		} else if (PlayerPrefs.GetString ("grid") == "9x10") {
			gameObject.transform.localScale = new Vector3 (0.7f, 0.7f, 0);
		} else if (PlayerPrefs.GetString ("grid") == "10x10") {
			gameObject.transform.localScale = new Vector3 (0.7f, 0.7f, 0);
		} else if (PlayerPrefs.GetString ("grid") == "11x10") {
			gameObject.transform.localScale = new Vector3 (0.68f, 0.68f, 0);
		} else if (PlayerPrefs.GetString ("grid") == "11x11") {
			gameObject.transform.localScale = new Vector3 (0.66f, 0.66f, 0);
		} else if (PlayerPrefs.GetString ("grid") == "12x12") {
			gameObject.transform.localScale = new Vector3 (0.6f, 0.6f, 0);
		} else if (PlayerPrefs.GetString ("grid") == "13x13") {
			gameObject.transform.localScale = new Vector3 (0.54f, 0.54f, 0);
		} else if (PlayerPrefs.GetString ("grid") == "14x14") {
			gameObject.transform.localScale = new Vector3 (0.51f, 0.51f, 0);
		} else if (PlayerPrefs.GetString ("grid") == "15x15") {
			gameObject.transform.localScale = new Vector3 (0.47f, 0.47f, 0);
		} else if (PlayerPrefs.GetString ("grid") == "16x16") {
			gameObject.transform.localScale = new Vector3 (0.45f, 0.45f, 0);
		} 
	}
	
	
	/// <summary>
	/// Marks completion and forwards touches. Touch input is ignored while
	/// GamePlayController.isExitEnable is true.
	/// </summary>
	void Update () {
		if(wordsFound == PlayerPrefs.GetInt("wordCount")) {
			Completed = true;
		}
		
		if(Input.touchCount > 0 && !GamePlayController.isExitEnable) {
			TouchAngle();
		}
	}
	
	/// <summary>
	/// Reads only touch 0, and does nothing until statusOfGame(true) has run. Each phase converts
	/// the screen position to world space with Camera.main.
	/// </summary>
	public void TouchAngle() {
		if (gameStarted == true && Input.touchCount > 0) {
			// Hit test: a gem is hit when the touch lies within 0.25 world units of its xCoor and
			// yCoor on each axis, with the lower edge included and the upper edge excluded. If two
			// squares overlap, the last gem in gems wins.
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				numListCorrect = 0;
				// The start point is recorded even when no gem is hit; the Moved phase replaces it
				// once a gem is found.
				startPos = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
				// Reset for each new touch; TurnBlue sets it again.
				gemsSelected = 0;

				//Check if we are touching a gem 
				foreach(Gem gem in gems) {
					float PosX = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).x;
					float PosY = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).y;
					
					if(gem.xCoor - .25f <= PosX && PosX < gem.xCoor + .25f && 
					   gem.yCoor - .25f <= PosY && PosY < gem.yCoor + .25f) {
						selectedGem = gem;
					}
				}
			}
			// With no gem yet, the start point and hit test are retried on each move. A drag that
			// begins between tiles therefore starts its path at the first tile it crosses, and its
			// angle is measured from that point.
			if (Input.GetTouch (0).phase == TouchPhase.Moved) {
				if(selectedGem == null) {
					
					numListCorrect = 0;
					startPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
					gemsSelected = 0;
					foreach(Gem gem in gems) {
						float PosX = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).x;
						float PosY = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position).y;
						
						if(gem.xCoor - .25f <= PosX && PosX < gem.xCoor + .25f && 
						   gem.yCoor - .25f <= PosY && PosY < gem.yCoor + .25f) {
							selectedGem = gem;
						}
					}
				} else {
					// Example: start (0, 0) and current (1, 1) give atan2(1, 1) = 45°, which
					// AddLetters sends up-right.
					currPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
					Vector3 newPos = currPos - startPos;
					angle = Mathf.Atan2(newPos.y, newPos.x) * Mathf.Rad2Deg;
					if (selectedGem != null) {
						// TurnBlue first restores the sprites of the last frame's path, then
						// AddLetters builds the new path.
						TurnBlue ();
						AddLetters ();
					}
				}
			}
			// On release the trimmed word is compared with each remaining word using
			// string.CompareTo, which distinguishes case, so it must match dictionary2's spelling
			// as built from the gems' color strings.
			if (Input.GetTouch (0).phase == TouchPhase.Ended) {
				
				selectedGem = null;
				countIndex = 0;
				foreach (string element in dictionary2) {
					countIndex += 1;
					if (element.CompareTo (word.Trim ()) == 0) {
						// Stored as swiped, before trimming.
						wordCompleted.Add (word);
						wordsFound += 1;
						
						// Marking the gems selected keeps TurnBlue from restoring them, so a found
						// word stays colored.
						foreach (Gem gem in matchList) {
							gem.isSelected = true;
						}
						
						// Passes the word and its one-based position in dictionary2.
						GameObject.Find ("GamePlayController").GetComponent<GamePlayController> ().RemoveWord (word, countIndex);
						
						
						TurnGreen ();
						
						// After the last word no reshuffle is scheduled.
						if (wordsFound != PlayerPrefs.GetInt ("wordCount")) {
							StartCoroutine (delayReset ());
						}
						numListCorrect++;
						// Cleared so the next swipe plays the chalk sound again at each length.
						for (int i = 0; i < finishedChalkSound.Length; i++) {
							finishedChalkSound [i] = false;
						}
					
					} 
				}
				
				// Restores every path gem not yet found, then hides all path markers. gemsSelected
				// is 1 here if any frame of the swipe restored an unfound gem.
				TurnBlue ();
				deavtivateAllSelectoion ();
				// A swipe shakes only when nothing matched and at least one unfound gem was in the
				// path. A tap that never moved leaves gemsSelected at 0, because matchList was
				// already empty.
				if (numListCorrect == 0 && gemsSelected == 1) {
					shakeLetters ();
					for (int i = 0; i < finishedChalkSound.Length; i++) {
						finishedChalkSound [i] = false;
					}
				}
				// Cleared only after shakeLetters, whose coroutine copies the list first.
				matchList.Clear ();
				// Removing the released word keeps a found word from counting twice; a word not in
				// the list leaves it unchanged. With type 3 the list is kept whole.
				if (PlayerPrefs.GetInt ("type") != 3) {
					dictionary2.Remove (word.Trim ());
				}
				
				// Resets the word and its display for the next swipe.
				word = string.Empty;
				WORD.text = word;
			}
		}
	}
		
	/// <summary>
	/// Waits half a second, then reshuffles through the PlaceWords on the object named Board: after
	/// every found word when type is 2, and once after the shuffle power-up. When both hold,
	/// OnShuffler runs twice.
	/// </summary>
	IEnumerator delayReset() {
		yield return new WaitForSeconds(0.5f);
		if (PlayerPrefs.GetInt ("type") == 2) {
			GameObject.Find ("Board").GetComponent<PlaceWords> ().OnShuffler ();
		}
		if(isShufflerBtn) {
			GameObject.Find ("Board").GetComponent<PlaceWords> ().OnShuffler ();
			isShufflerBtn = false;
		}
	}
	
	/// <summary>
	/// Snaps angle to one of eight 45-degree sectors centered on right (0), up-right (45), up (90),
	/// up-left (135), left (±180), down-left (−135), down (−90) and down-right (−45). Each branch
	/// hides the last path's markers, restarts the path at selectedGem, walks that direction's
	/// first neighbor while the touch lies past it, plays the chalk sound for a new length and
	/// shows the markers. An angle exactly on a boundary, such as 22.5, matches no branch and
	/// leaves the last path in place.
	/// </summary>
	public void AddLetters() {
		int countChalkSound = 0;
		
		if (angle < 22.5f && angle > -22.5f) {
			
			deavtivateAllSelectoion();
			// The new list is made only after the old path's markers are hidden, because
			// deavtivateAllSelectoion reads matchList.
			matchList = new List<Gem>();
			
			// clear the word we want to compare to
			word = string.Empty;
			
			if (!matchList.Contains (selectedGem)) {
				word += selectedGem.color;
				matchList.Add (selectedGem);
			}
			// Only the touch's x decides how far a horizontal path reaches.
			float PosX = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position).x;
			
			// With no right neighbor the method returns before updating WORD or the markers, so
			// the path and word hold only the start gem.
			if (selectedGem.rightNeighbor.Count < 1) {
				return;
			}
			Gem gem = selectedGem.rightNeighbor [0];
			// A gem joins once the touch passes 0.25 units right of its center. Example with gems
			// at x 0, 0.87 and 1.74 and the touch at x 1.2: 1.2 > 1.12 adds the second gem, 1.2 >
			// 1.99 fails, so the path has two gems.
			while (PosX > gem.xCoor + .25f) {
				if (!matchList.Contains (gem)) {
					
					matchList.Add (gem);
					word += gem.color;
					countChalkSound = countChalkSound + 1;				
				}
				
				
				if (gem.rightNeighbor.Count < 1) {
					break;
				}
				
				gem = gem.rightNeighbor [0];
			}
			// countChalkSound counts the gems added after the first; the flag for that count lets
			// the chalk sound play only the first time the path reaches this length.
			if (finishedChalkSound [countChalkSound] == false) {
				GameObject.Find ("MainMenuScript").GetComponent<MainMenuScript> ().soundEffectsFunction ("chalk");
				finishedChalkSound [countChalkSound] = true;
			}
			activateRight ();
		} else if (angle < 112.5f && angle > 67.5f) {
			
			deavtivateAllSelectoion();
			matchList = new List<Gem>();
			// clear the word we want to compare to
			word = string.Empty;
			if (!matchList.Contains (selectedGem)) {
				word += selectedGem.color;
				matchList.Add (selectedGem);
			}
			
			// Vertical paths measure reach with the touch's y only.
			float PosY = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position).y;
			if (selectedGem.upNeighbor.Count < 1) {
				return;
			}
			Gem gem = selectedGem.upNeighbor [0];
			// Same rule as the rightward walk, on y: a gem joins once the touch is more than 0.25
			// above its center.
			while (PosY > gem.yCoor + .25f) {
				if (!matchList.Contains (gem)) {
					
					matchList.Add (gem);
					word += gem.color;
					countChalkSound = countChalkSound + 1;
				}
				
				
				if (gem.upNeighbor.Count < 1) {
					break;
				}
				
				gem = gem.upNeighbor [0];
			}
			if (finishedChalkSound [countChalkSound] == false) {
				GameObject.Find ("MainMenuScript").GetComponent<MainMenuScript> ().soundEffectsFunction ("chalk");
				finishedChalkSound [countChalkSound] = true;
			}
			activateUp ();
		} else if (angle < -157.5f || angle > 157.5f) {
			
			deavtivateAllSelectoion();
			matchList = new List<Gem>();
			// clear the word we want to compare to
			word = string.Empty;
			if (!matchList.Contains (selectedGem)) {
				word += selectedGem.color;
				matchList.Add (selectedGem);
			}
			// Leftward path, compared on x with the same +0.25 offset as the rightward one.
			float PosX = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position).x;
			if (selectedGem.leftNeighbor.Count < 1) {
				return;
			}
			Gem gem = selectedGem.leftNeighbor [0];
			// Example with the start at x 0, left neighbors at −0.87 and −1.74 and the touch at x
			// −1.0: −1.0 < −0.62 adds the first neighbor, −1.0 < −1.49 fails, so the path has two
			// gems.
			while (PosX < gem.xCoor + .25f) {
				if (!matchList.Contains (gem)) {
					
					matchList.Add (gem);
					word += gem.color;
					countChalkSound = countChalkSound + 1;
				}
				
				
				if (gem.leftNeighbor.Count < 1) {
					break;
				}
				
				gem = gem.leftNeighbor [0];
			}
			if (finishedChalkSound [countChalkSound] == false) {
				GameObject.Find ("MainMenuScript").GetComponent<MainMenuScript> ().soundEffectsFunction ("chalk");
				finishedChalkSound [countChalkSound] = true;
			}
			activateLeft ();
		} else if (angle < -67.5f && angle > -112.5f) {
			
			deavtivateAllSelectoion();
			matchList = new List<Gem>();
			// clear the word we want to compare to
			word = string.Empty;
			if (!matchList.Contains (selectedGem)) {
				word += selectedGem.color;
				matchList.Add (selectedGem);
			}
			float PosY = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position).y;
			if (selectedGem.downNeighbor.Count < 1) {
				return;
			}
			Gem gem = selectedGem.downNeighbor [0];
			// Example with the start at y 0, lower neighbors at −0.87 and −1.74 and the touch at y
			// −1.0: −1.0 < −0.62 adds one gem, then −1.0 < −1.49 fails.
			while (PosY < gem.yCoor + .25f) {
				if (!matchList.Contains (gem)) {
					
					matchList.Add (gem);
					word += gem.color;
					countChalkSound = countChalkSound + 1;
				}
				
				
				if (gem.downNeighbor.Count < 1) {
					break;
				}
				
				gem = gem.downNeighbor [0];
			}
			if (finishedChalkSound [countChalkSound] == false) {
				GameObject.Find ("MainMenuScript").GetComponent<MainMenuScript> ().soundEffectsFunction ("chalk");
				finishedChalkSound [countChalkSound] = true;
			}
			activateDown ();
		} else if (angle > 22.5f && angle < 67.5f) {
			
			deavtivateAllSelectoion();
			matchList = new List<Gem>();
			// clear the word we want to compare to
			word = string.Empty;
			if (!matchList.Contains (selectedGem)) {
				word += selectedGem.color;
				matchList.Add (selectedGem);
			}
			// Diagonal paths measure reach by the touch's y only; its x does not limit them.
			float PosY = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position).y;
			if (selectedGem.upRightNeighbor.Count < 1) {
				return;
			}
			Gem gem = selectedGem.upRightNeighbor [0];
			// Up-right gems join by the same rule as the upward walk.
			while (PosY > gem.yCoor + .25f) {
				if (!matchList.Contains (gem)) {
					
					matchList.Add (gem);
					word += gem.color;
					countChalkSound = countChalkSound + 1;
				}
				
				
				if (gem.upRightNeighbor.Count < 1) {
					break;
				}
				
				gem = gem.upRightNeighbor [0];
			}
			if (finishedChalkSound [countChalkSound] == false) {
				GameObject.Find ("MainMenuScript").GetComponent<MainMenuScript> ().soundEffectsFunction ("chalk");
				finishedChalkSound [countChalkSound] = true;
			}
			activateUpRight ();
			
			
		} else if (angle > 112.5f && angle < 157.5f) {
			
			deavtivateAllSelectoion();
			matchList = new List<Gem>();
			// clear the word we want to compare to
			word = string.Empty;
			if (!matchList.Contains (selectedGem)) {
				word += selectedGem.color;
				matchList.Add (selectedGem);
			}
			float PosY = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position).y;
			if (selectedGem.upLeftNeighbor.Count < 1) {
				return;
			}
			Gem gem = selectedGem.upLeftNeighbor [0];
			// Up-left gems join by the same rule as the upward walk.
			while (PosY > gem.yCoor + .25f) {
				if (!matchList.Contains (gem)) {
					
					matchList.Add (gem);
					word += gem.color;
					countChalkSound = countChalkSound + 1;
				}
				
				
				if (gem.upLeftNeighbor.Count < 1) {
					break;
				}
				
				gem = gem.upLeftNeighbor [0];
			}
			if (finishedChalkSound [countChalkSound] == false) {
				GameObject.Find ("MainMenuScript").GetComponent<MainMenuScript> ().soundEffectsFunction ("chalk");
				finishedChalkSound [countChalkSound] = true;
			}
			activateUpLeft ();
		} else if (angle < -22.5f && angle > -67.5f) {
			
			deavtivateAllSelectoion();
			matchList = new List<Gem>();
			// clear the word we want to compare to
			word = string.Empty;
			if (!matchList.Contains (selectedGem)) {
				word += selectedGem.color;
				matchList.Add (selectedGem);
			}
			float PosY = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position).y;
			if (selectedGem.downRightNeighbor.Count < 1) {
				return;
			}
			Gem gem = selectedGem.downRightNeighbor [0];
			// Down-right gems join by the same rule as the downward walk.
			while (PosY < gem.yCoor + .25f) {
				if (!matchList.Contains (gem)) {
					
					matchList.Add (gem);
					word += gem.color;
					countChalkSound = countChalkSound + 1;
				}
				
				
				if (gem.downRightNeighbor.Count < 1) {
					break;
				}
				
				gem = gem.downRightNeighbor [0];
			}
			if (finishedChalkSound [countChalkSound] == false) {
				GameObject.Find ("MainMenuScript").GetComponent<MainMenuScript> ().soundEffectsFunction ("chalk");
				finishedChalkSound [countChalkSound] = true;
			}
			activateDownRight ();
		} else if (angle < -112.5f && angle > -157.5f) {
			
			deavtivateAllSelectoion();
			matchList = new List<Gem>();
			// clear the word we want to compare to
			word = string.Empty;
			if (!matchList.Contains (selectedGem)) {
				word += selectedGem.color;
				matchList.Add (selectedGem);
			}
			float PosY = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position).y;
			if (selectedGem.downLeftNeighbor.Count < 1) {
				return;
			}
			Gem gem = selectedGem.downLeftNeighbor [0];
			// Down-left gems join by the same rule as the downward walk.
			while (PosY < gem.yCoor + .25f) {
				if (!matchList.Contains (gem)) {
					
					matchList.Add (gem);
					word += gem.color;
					countChalkSound = countChalkSound + 1;
				}
				
				
				if (gem.downLeftNeighbor.Count < 1) {
					break;
				}
				
				gem = gem.downLeftNeighbor [0];
			}
			if (finishedChalkSound [countChalkSound] == false) {
				GameObject.Find ("MainMenuScript").GetComponent<MainMenuScript> ().soundEffectsFunction ("chalk");
				finishedChalkSound [countChalkSound] = true;
			}
			activateDownLeft ();
		} 

		// Letters are shown uppercase in alphabet games; other character sets are shown as built.
		if (PlayerPrefs.GetString ("characters") == "alpha") {
			WORD.text = string.Empty + word.ToUpper();
		} else {
			WORD.text = string.Empty + word;
		}
	}
	
	/// <summary>
	/// Plays WrongAnim from its start on every gem of the swipe, plays the wrong-word sound and
	/// schedules stopWrongAnim.
	/// </summary>
	void shakeLetters() {
		foreach (Gem matchListElement in matchList) {
			if (matchListElement != null) {
				matchListElement.GetComponent<Animator>().Play("WrongAnim", -1, 0f);
			}
		}
		// Reset here as well as when the next touch begins.
		numListCorrect = 0;
		GameObject.Find ("MainMenuScript").GetComponent<MainMenuScript> ().soundEffectsFunction ("wrongWord");
		StartCoroutine (stopWrongAnim ());
	}
	/// <summary>
	/// Rescales the gems of the wrong swipe 4 seconds later; matchList is cleared right after
	/// shakeLetters, so they are kept here.
	/// </summary>
	IEnumerator stopWrongAnim() {
		List<Gem> shaken = new List<Gem> (matchList);
		yield return new WaitForSeconds (4);
		foreach (Gem matchListElement in shaken) {
			if (matchListElement != null) {
				matchListElement.transform.localScale = new Vector3(0.3f, 0.3f, 0);
			}
		}
	}
	
	/// <summary>
	/// Marks the matched path as found: alphabet games load the "green/" sprite named by each gem's
	/// color from Resources, other games the "yellow/" one. Accented letters swap to
	/// specialCharactersHighlighted, and isfirstLetterChar is cleared so hints skip these gems. A
	/// particle effect plays at each gem.
	/// </summary>
	void TurnGreen() {
		if (PlayerPrefs.GetString ("characters") == "alpha") {
			foreach (Gem gem in matchList) {
				if (gem != null) {
					// Loaded first for every letter; the accented checks below replace it for the
					// fourteen letters that have their own sprites.
					gem.transform.GetComponent<SpriteRenderer> ().sprite = (Sprite)Resources.Load ("green/" + gem.color, typeof(Sprite));
					if (gem.color == 'à'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharactersHighlighted [0];
					} else if (gem.color == 'á'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharactersHighlighted [1];
					} else if (gem.color == 'â'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharactersHighlighted [2];
					} else if (gem.color == 'ã'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharactersHighlighted [3];
					} else if (gem.color == 'é'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharactersHighlighted [4];
					} else if (gem.color == 'ê'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharactersHighlighted [5];
					} else if (gem.color == 'í'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharactersHighlighted [6];
					} else if (gem.color == 'ñ'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharactersHighlighted [7];
					} else if (gem.color == 'ó'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharactersHighlighted [8];
					} else if (gem.color == 'ô'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharactersHighlighted [9];
					} else if (gem.color == 'õ'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharactersHighlighted [10];
					} else if (gem.color == 'ü'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharactersHighlighted [11];
					} else if (gem.color == 'ú'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharactersHighlighted [12];
					} else if (gem.color == 'ç'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharactersHighlighted [13];
					} 
					gem.isfirstLetterChar = false;
					FindObjectOfType<ParticleManager> ().OnParticle (gem.transform.position);
				}
			}
		} else {
			foreach (Gem gem in matchList) {
				if (gem != null) {
					gem.transform.GetComponent<SpriteRenderer> ().sprite = (Sprite)Resources.Load ("yellow/" + gem.color, typeof(Sprite));
					gem.isfirstLetterChar = false;
					FindObjectOfType<ParticleManager> ().OnParticle (gem.transform.position);
				}
			}
		}
	}
	
	/// <summary>
	/// Restores the normal sprite, from "alphabets/" or "numbers/" depending on the character set,
	/// on each path gem not already found, and records in gemsSelected that at least one was
	/// restored. Accented letters take their sprite from specialCharacters.
	/// </summary>
	void TurnBlue() {
		if (PlayerPrefs.GetString ("characters") == "alpha") {
			foreach (Gem gem in matchList) {
				if (gem != null && gem.isSelected == false) { 
					gem.transform.GetComponent<SpriteRenderer> ().sprite = (Sprite)Resources.Load ("alphabets/" + gem.color, typeof(Sprite));
					if (gem.color == 'à'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharacters [0];
					} else if (gem.color == 'á'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharacters [1];
					} else if (gem.color == 'â'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharacters [2];
					} else if (gem.color == 'ã'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharacters [3];
					} else if (gem.color == 'é'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharacters [4];
					} else if (gem.color == 'ê'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharacters [5];
					} else if (gem.color == 'í'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharacters [6];
					} else if (gem.color == 'ñ'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharacters [7];
					} else if (gem.color == 'ó'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharacters [8];
					} else if (gem.color == 'ô'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharacters [9];
					} else if (gem.color == 'õ'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharacters [10];
					} else if (gem.color == 'ü'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharacters [11];
					} else if (gem.color == 'ú'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharacters [12];
					} else if (gem.color == 'ç'.ToString ()) {
						gem.transform.GetComponent<SpriteRenderer> ().sprite = specialCharacters [13];
					} 
					gemsSelected = 1;
				}
			}
		} else {
			foreach (Gem gem in matchList) {
				if (gem != null && gem.isSelected == false) {
					gem.transform.GetComponent<SpriteRenderer> ().sprite = (Sprite)Resources.Load ("numbers/" + gem.color, typeof(Sprite));
					gemsSelected = 1;
				}
			}
		}
	}
	
	/// <summary>
	/// Shows the rightward markers on the path: the first gem gets Start, the last gets End and
	/// those between get Middle, each tinted yellow (1, 1, 0). A one-gem path takes the Start
	/// branch only; a two-gem path gets Start and End.
	/// </summary>
	void activateRight() {
		for (int i = 0; i < matchList.Count; i++) {
			matchList [i].gameObject.transform.FindChild ("images").gameObject.SetActive (true);
			if (i != 0 && i != matchList.Count - 1) {
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("Right").transform.FindChild ("Middle").gameObject.SetActive (true);
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("Right").transform.FindChild ("Middle").gameObject.GetComponent<Renderer> ().material.color = new Color(1f, 1f, 0f, 1f);
			} else if (i == 0) {
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("Right").transform.FindChild ("Start").gameObject.SetActive (true);
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("Right").transform.FindChild ("Start").gameObject.GetComponent<Renderer> ().material.color = new Color(1f, 1f, 0f, 1f);
			} else if (i == matchList.Count - 1) {
				matchList [i].gameObject.transform.FindChild ("images").transform.FindChild ("Right").transform.FindChild ("End").gameObject.SetActive (true);
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("Right").transform.FindChild ("End").gameObject.GetComponent<Renderer> ().material.color = new Color(1f, 1f, 0f, 1f);
			}
		}
	}
	
	/// <summary>
	/// Same marker layout as activateRight, under the Left child.
	/// </summary>
	void activateLeft() {
		for (int i = 0; i < matchList.Count; i++) {
			matchList [i].gameObject.transform.FindChild ("images").gameObject.SetActive (true);
			if (i != 0 && i != matchList.Count - 1) {
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("Left").transform.FindChild ("Middle").gameObject.SetActive (true);
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("Left").transform.FindChild ("Middle").gameObject.GetComponent<Renderer> ().material.color = new Color(1f, 1f, 0f, 1f);
			} else if (i == 0) {
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("Left").transform.FindChild ("Start").gameObject.SetActive (true);
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("Left").transform.FindChild ("Start").gameObject.GetComponent<Renderer> ().material.color = new Color(1f, 1f, 0f, 1f);
			} else if (i == matchList.Count - 1) {
				matchList [i].gameObject.transform.FindChild ("images").transform.FindChild ("Left").transform.FindChild ("End").gameObject.SetActive (true);
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("Left").transform.FindChild ("End").gameObject.GetComponent<Renderer> ().material.color = new Color(1f, 1f, 0f, 1f);
			}
		}
	}
	
	/// <summary>
	/// Same marker layout as activateRight, under the Up child.
	/// </summary>
	void activateUp() {
		for (int i = 0; i < matchList.Count; i++) {
			matchList [i].gameObject.transform.FindChild ("images").gameObject.SetActive (true);
			if (i != 0 && i != matchList.Count - 1) {
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("Up").transform.FindChild ("Middle").gameObject.SetActive (true);
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("Up").transform.FindChild ("Middle").gameObject.GetComponent<Renderer> ().material.color = new Color(1f, 1f, 0f, 1f);
			} else if (i == 0) {
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("Up").transform.FindChild ("Start").gameObject.SetActive (true);
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("Up").transform.FindChild ("Start").gameObject.GetComponent<Renderer> ().material.color = new Color(1f, 1f, 0f, 1f);
			} else if (i == matchList.Count - 1) {
				matchList [i].gameObject.transform.FindChild ("images").transform.FindChild ("Up").transform.FindChild ("End").gameObject.SetActive (true);
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("Up").transform.FindChild ("End").gameObject.GetComponent<Renderer> ().material.color = new Color(1f, 1f, 0f, 1f);
			}
		}
	}
	
	/// <summary>
	/// Same marker layout as activateRight, under the Down child.
	/// </summary>
	void activateDown() {
		for (int i = 0; i < matchList.Count; i++) {
			matchList [i].gameObject.transform.FindChild ("images").gameObject.SetActive (true);
			if (i != 0 && i != matchList.Count - 1) {
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("Down").transform.FindChild ("Middle").gameObject.SetActive (true);
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("Down").transform.FindChild ("Middle").gameObject.GetComponent<Renderer> ().material.color = new Color(1f, 1f, 0f, 1f);
			} else if (i == 0) {
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("Down").transform.FindChild ("Start").gameObject.SetActive (true);
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("Down").transform.FindChild ("Start").gameObject.GetComponent<Renderer> ().material.color = new Color(1f, 1f, 0f, 1f);
			} else if (i == matchList.Count - 1) {
				matchList [i].gameObject.transform.FindChild ("images").transform.FindChild ("Down").transform.FindChild ("End").gameObject.SetActive (true);
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("Down").transform.FindChild ("End").gameObject.GetComponent<Renderer> ().material.color = new Color(1f, 1f, 0f, 1f);
			}
		}
	}
	
	/// <summary>
	/// Same marker layout as activateRight, under the UpRight child.
	/// </summary>
	void activateUpRight() {
		for (int i = 0; i < matchList.Count; i++) {
			matchList [i].gameObject.transform.FindChild ("images").gameObject.SetActive (true);
			if (i != 0 && i != matchList.Count - 1) {
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("UpRight").transform.FindChild ("Middle").gameObject.SetActive (true);
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("UpRight").transform.FindChild ("Middle").gameObject.GetComponent<Renderer> ().material.color = new Color(1f, 1f, 0f, 1f);
			} else if (i == 0) {
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("UpRight").transform.FindChild ("Start").gameObject.SetActive (true);
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("UpRight").transform.FindChild ("Start").gameObject.GetComponent<Renderer> ().material.color = new Color(1f, 1f, 0f, 1f);
			} else if (i == matchList.Count - 1) {
				matchList [i].gameObject.transform.FindChild ("images").transform.FindChild ("UpRight").transform.FindChild ("End").gameObject.SetActive (true);
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("UpRight").transform.FindChild ("End").gameObject.GetComponent<Renderer> ().material.color = new Color(1f, 1f, 0f, 1f);
			}
		}
	}
	
	/// <summary>
	/// Same marker layout as activateRight, under the UpLeft child.
	/// </summary>
	void activateUpLeft() {
		for (int i = 0; i < matchList.Count; i++) {
			matchList [i].gameObject.transform.FindChild ("images").gameObject.SetActive (true);
			if (i != 0 && i != matchList.Count - 1) {
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("UpLeft").transform.FindChild ("Middle").gameObject.SetActive (true);
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("UpLeft").transform.FindChild ("Middle").gameObject.GetComponent<Renderer> ().material.color = new Color(1f, 1f, 0f, 1f);
			} else if (i == 0) {
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("UpLeft").transform.FindChild ("Start").gameObject.SetActive (true);
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("UpLeft").transform.FindChild ("Start").gameObject.GetComponent<Renderer> ().material.color = new Color(1f, 1f, 0f, 1f);
			} else if (i == matchList.Count - 1) {
				matchList [i].gameObject.transform.FindChild ("images").transform.FindChild ("UpLeft").transform.FindChild ("End").gameObject.SetActive (true);
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("UpLeft").transform.FindChild ("End").gameObject.GetComponent<Renderer> ().material.color = new Color(1f, 1f, 0f, 1f);
			}
		}
	}
	
	/// <summary>
	/// Same marker layout as activateRight, under the DownLeft child.
	/// </summary>
	void activateDownLeft() {
		for (int i = 0; i < matchList.Count; i++) {
			matchList [i].gameObject.transform.FindChild ("images").gameObject.SetActive (true);
			if (i != 0 && i != matchList.Count - 1) {
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("DownLeft").transform.FindChild ("Middle").gameObject.SetActive (true);
				matchList [i].gameObject.transform.FindChild ("images").transform.FindChild ("DownLeft").transform.FindChild ("Middle").gameObject.GetComponent<Renderer>().material.color = new Color(1f, 1f, 0f, 1f);
			} else if (i == 0) {
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("DownLeft").transform.FindChild ("Start").gameObject.SetActive (true);
				matchList [i].gameObject.transform.FindChild ("images").transform.FindChild ("DownLeft").transform.FindChild ("Start").gameObject.GetComponent<Renderer>().material.color = new Color(1f, 1f, 0f, 1f);
			} else if (i == matchList.Count - 1) {
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("DownLeft").transform.FindChild ("End").gameObject.SetActive (true);
				matchList [i].gameObject.transform.FindChild ("images").transform.FindChild ("DownLeft").transform.FindChild ("End").gameObject.GetComponent<Renderer>().material.color = new Color(1f, 1f, 0f, 1f);
			}
		}
	}
	
	/// <summary>
	/// Same marker layout as activateRight, under the DownRight child.
	/// </summary>
	void activateDownRight() {
		for (int i = 0; i < matchList.Count; i++) {
			matchList [i].gameObject.transform.FindChild ("images").gameObject.SetActive (true);
			if (i != 0 && i != matchList.Count - 1) {
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("DownRight").transform.FindChild ("Middle").gameObject.SetActive (true);
				matchList [i].gameObject.transform.FindChild ("images").transform.FindChild ("DownRight").transform.FindChild ("Middle").gameObject.GetComponent<Renderer>().material.color = new Color(1f, 1f, 0f, 1f);
			} else if (i == 0) {
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("DownRight").transform.FindChild ("Start").gameObject.SetActive (true);
				matchList [i].gameObject.transform.FindChild ("images").transform.FindChild ("DownRight").transform.FindChild ("Start").gameObject.GetComponent<Renderer>().material.color = new Color(1f, 1f, 0f, 1f);
			} else if (i == matchList.Count - 1) {
				matchList[i].gameObject.transform.FindChild ("images").transform.FindChild ("DownRight").transform.FindChild ("End").gameObject.SetActive (true);
				matchList [i].gameObject.transform.FindChild ("images").transform.FindChild ("DownRight").transform.FindChild ("End").gameObject.GetComponent<Renderer>().material.color = new Color(1f, 1f, 0f, 1f);
			}
		}
	}
	
	/// <summary>
	/// Hides all 24 marker objects (Start, Middle and End under each of the eight direction
	/// children) on every gem in matchList, so it must run before matchList is replaced. The
	/// "images" parent stays active.
	/// </summary>
	void deavtivateAllSelectoion() {
		foreach (Gem gem in matchList) {
			if (gem != null) {
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("Right").transform.FindChild ("Middle").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("Right").transform.FindChild ("Start").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("Right").transform.FindChild ("End").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("Left").transform.FindChild ("Middle").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("Left").transform.FindChild ("Start").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("Left").transform.FindChild ("End").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("Up").transform.FindChild ("Middle").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("Up").transform.FindChild ("Start").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("Up").transform.FindChild ("End").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("Down").transform.FindChild ("Middle").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("Down").transform.FindChild ("Start").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("Down").transform.FindChild ("End").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("UpRight").transform.FindChild ("Middle").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("UpRight").transform.FindChild ("Start").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("UpRight").transform.FindChild ("End").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("UpLeft").transform.FindChild ("Middle").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("UpLeft").transform.FindChild ("Start").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("UpLeft").transform.FindChild ("End").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("DownLeft").transform.FindChild ("Middle").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("DownLeft").transform.FindChild ("Start").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("DownLeft").transform.FindChild ("End").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("DownRight").transform.FindChild ("Middle").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("DownRight").transform.FindChild ("Start").gameObject.SetActive (false);
				gem.gameObject.transform.FindChild ("images").transform.FindChild ("DownRight").transform.FindChild ("End").gameObject.SetActive (false);
			}
		}
	}
	
	/// <summary>
	/// Acts only when ExtensionPowerup("shuffle") returns true. It then sets isShufflerBtn so that
	/// delayReset reshuffles half a second later.
	/// </summary>
	public void shuffleFunction() {
		if (GameObject.Find ("GamePlayController").GetComponent<GamePlayController> ().ExtensionPowerup("shuffle") == true) {
			isShufflerBtn = true;
			GameObject.Find("MainMenuScript").GetComponent<MainMenuScript> ().powerUpAwardFunction ("shuffle");
			GameObject.Find("MainMenuScript").GetComponent<MainMenuScript> ().wordHelperAwardFunction ();
			StartCoroutine (delayReset ());
		}
	}
	
	/// <summary>
	/// Turns touch handling on or off; TouchAngle does nothing while gameStarted is false.
	/// </summary>
	public void statusOfGame(bool status) {
		
		gameStarted = status;
	
	}
}
