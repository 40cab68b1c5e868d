using System.Collections.Generic;
using UnityEngine;
using ExtensionMethods;

/// <summary>
/// Makes the puzzle Board lays out: draws the round's words from Loader's dictionary, writes each
/// into the grid along an allowed direction and fills the other cells at random. Grids are
/// indexed [row, col] with row 0 at the bottom, as Board reads them.
/// </summary>
public class PlaceWords : MonoBehaviour {

	private char[,] grid;
	private int[,] letterNum;
	private int[,] letterLock;
	// How many placed words use each cell.
	private int[,] cover;
	private int row;
	private int col;
	private List<int> directions = new List<int>();
	// Start row, start column and direction of each placed word, in placing order.
	private List<int> wordRow = new List<int>();
	private List<int> wordCol = new List<int>();
	private List<int> wordDir = new List<int>();

	// PositionFinder's direction names and their steps in rows and columns; up is row + 1, the
	// way Board's swipe reads from the start gem.
	private string[] dirNames = { "RIGHT", "DOWN", "LEFT", "UP", "RIGHT_DOWN", "RIGHT_UP", "LEFT_DOWN", "LEFT_UP" };
	private int[] rowStep = { 0, -1, 0, 1, -1, 1, -1, 1 };
	private int[] colStep = { 1, 0, -1, 0, 1, 1, -1, -1 };

	/// <summary>
	/// A new puzzle of the round's size and directions with wordCount words from the dictionary.
	/// </summary>
	public List<string> GetDictionay() {
		string set = "all";
		// Board has just read the round's size (Get_Grid_Size or Get_Grid_Size2).
		row = GetComponent<Board> ().GridRow;
		col = GetComponent<Board> ().GridCol;
		if (PlayerPrefs.GetString ("kindGame") == "journey") {
			set = PlayerPrefs.GetString ("journeyDirection");
		} else if (PlayerPrefs.GetString ("kindGame") == "instant") {
			int difficulty = PlayerPrefs.GetInt ("difficulty");
			set = difficulty == 0 ? "hv" : difficulty == 1 ? "hvd" : difficulty == 2 ? "hvrhrv" : "all";
		}
		directions = new List<int> { 0, 1 };
		if (set == "hvd") {
			directions.AddRange (new int[] { 4, 5 });
		} else if (set == "hvrhrv") {
			directions.AddRange (new int[] { 2, 3 });
		} else if (set == "all") {
			directions.AddRange (new int[] { 2, 3, 4, 5, 6, 7 });
		}

		List<string> pool = new List<string> ();
		foreach (string word in Loader.dictionary) {
			if (!pool.Contains (word)) {
				pool.Add (word);
			}
		}
		return MakeGrid (pool, PlayerPrefs.GetInt ("wordCount"));
	}

	public char[,] GetGrid() {
		return grid;
	}

	public int[,] getLetterNum() {
		return letterNum;
	}

	public int[,] getLetterLockIn() {
		return letterLock;
	}

	/// <summary>
	/// Places the words still to find again in a new grid of the same size and has Board rebuild
	/// its gems; Board's list and found count stay as they are.
	/// </summary>
	public void OnShuffler() {
		List<string> wordsLeft = GetComponent<Board> ().dictionary2;
		MakeGrid (new List<string> (wordsLeft), wordsLeft.Count);
		GetComponent<Board> ().OnResetArrange ();
	}

	/// <summary>
	/// Tries the words in a random order, each where it fits, and starts a new grid until count
	/// of them are in (and, on a missing-letter level, each has a letter to hide). The tries are
	/// bounded: a list that cannot serve the round gives fewer words instead of hanging.
	/// </summary>
	List<string> MakeGrid(List<string> pool, int count) {
		List<string> placed = new List<string> ();
		for (int tries = 0; tries < 100; tries++) {
			grid = new char[row, col];
			letterNum = new int[row, col];
			letterLock = new int[row, col];
			cover = new int[row, col];
			wordRow.Clear ();
			wordCol.Clear ();
			wordDir.Clear ();
			placed = new List<string> ();
			pool.Shuffle ();
			for (int i = 0; i < pool.Count && placed.Count < count; i++) {
				if (PlaceWord (pool [i])) {
					placed.Add (pool [i]);
				}
			}
			if (placed.Count == count && (PlayerPrefs.GetInt ("missingWord") != 1 || LockLetters (placed))) {
				break;
			}
		}
		for (int r = 0; r < row; r++) {
			for (int c = 0; c < col; c++) {
				if (grid [r, c] == '\0') {
					if (PlayerPrefs.GetString ("characters") == "numeric") {
						grid [r, c] = (char)('0' + Random.Range (0, 10));
					} else {
						grid [r, c] = (char)('a' + Random.Range (0, 26));
					}
				}
			}
		}
		return placed;
	}

	/// <summary>
	/// Writes the word from a random start cell in a random allowed direction where every cell is
	/// free or holds the same letter.
	/// </summary>
	bool PlaceWord(string word) {
		PositionFinder finder = new PositionFinder (row, col);
		List<int> dirs = new List<int> (directions);
		dirs.Shuffle ();
		foreach (int dir in dirs) {
			// The Vector2 is (row, col).
			List<Vector2> starts = finder.Pre_Calculated_Regions (dirNames [dir], word.Length, true);
			starts.Shuffle ();
			foreach (Vector2 start in starts) {
				int r0 = (int)start.x;
				int c0 = (int)start.y;
				bool fits = true;
				for (int i = 0; i < word.Length && fits; i++) {
					char letter = grid [r0 + rowStep [dir] * i, c0 + colStep [dir] * i];
					fits = letter == '\0' || letter == word [i];
				}
				if (fits) {
					for (int i = 0; i < word.Length; i++) {
						int r = r0 + rowStep [dir] * i;
						int c = c0 + colStep [dir] * i;
						grid [r, c] = word [i];
						cover [r, c]++;
						if (i == 0) {
							letterNum [r, c] = 2;
						} else if (letterNum [r, c] == 0) {
							letterNum [r, c] = 1;
						}
					}
					wordRow.Add (r0);
					wordCol.Add (c0);
					wordDir.Add (dir);
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Hides one letter of each word, never its first, and only in a cell no other word uses, so
	/// every word has exactly one hidden letter. False when a word has no such cell.
	/// </summary>
	bool LockLetters(List<string> placed) {
		for (int w = 0; w < placed.Count; w++) {
			List<int> free = new List<int> ();
			for (int i = 1; i < placed [w].Length; i++) {
				if (cover [wordRow [w] + rowStep [wordDir [w]] * i, wordCol [w] + colStep [wordDir [w]] * i] == 1) {
					free.Add (i);
				}
			}
			if (free.Count == 0) {
				return false;
			}
			int pick = free [Random.Range (0, free.Count)];
			letterLock [wordRow [w] + rowStep [wordDir [w]] * pick, wordCol [w] + colStep [wordDir [w]] * pick] = 1;
		}
		return true;
	}
}
