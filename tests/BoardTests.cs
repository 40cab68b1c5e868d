using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The board: gems and their neighbours, the puzzle PlaceWords makes and finding
/// words with the hint and the shuffle.
/// </summary>
public class BoardTests {

	// Direction sets in the names Lines gives: R right a column, U up a row (row 0 at the bottom).
	const string HV = "R D", HVD = "R D RD RU", HVRHRV = "R D L U", ALL = "R D L U RD RU LD LU";

	// A journey level as the menu starts it; the category is stored as an opened category box does.
	static void Journey(string category, int level) {
		Game.Launch();
		Game.Do("call LanguageScript chooseLanguage 0", "call MainMenuScript journeyFunction");
		PlayerPrefs.SetString("category", category);
		Game.Do("call MainMenuController Play " + level, "wait 1");
	}

	// An instant game of the largest board and most words (16x16, 25) at the difficulty, normal type.
	static void Instant(int difficulty, int seed = 1) {
		Game.Launch(seed: seed);
		Game.Do("call LanguageScript chooseLanguage 0", "call MainMenuScript instantFunction", "call InstantGroup setSize 4",
			"call InstantGroup setWords 4", "call InstantGroup setDifficulty " + difficulty, "call InstantGroup setType 0",
			"call MainMenuController Play 0", "wait 1");
	}

	[Fact]
	public void SwipeInEachOfEightDirectionsFindsTheListedWordOnItsLine() {
		HashSet<string> swiped = new HashSet<string>();
		for (int seed = 1; seed <= 3 && swiped.Count < 8; seed++) {
			Instant(4, seed);
			int found = 0;
			foreach (string word in Game.WordsLeft()) {
				string swipe = Game.SwipeFor(word);
				int[] p = swipe.Split(' ').Skip(1).Select(int.Parse).ToArray();
				int dr = Math.Sign(p[2] - p[0]), dc = Math.Sign(p[3] - p[1]);
				// A leftward word swiped to a row beside its end, about 160 degrees, reads left.
				if (dr == 0 && dc < 0 && word.Length is 4 or 5)
					swipe = "swipe " + p[0] + " " + p[1] + " " + (p[0] > 0 ? p[0] - 1 : 1) + " " + p[3];
				Game.Do(swipe, "wait 1");
				// The gems along the line are the ones found (upper case), the label turns green, it counts.
				string[][] rows = Game.Rows().Reverse().Select(r => r.Split(' ')).ToArray();
				for (int k = 0; k < word.Length; k++)
					Assert.Equal(word[k].ToString().ToUpper(), rows[p[0] + dr * k][p[1] + dc * k]);
				Assert.Contains("  " + word.ToUpper() + " (0,170,0)", Game.Do("board"));
				Assert.Equal(++found, Game.Board.wordsFound);
				swiped.Add(dr + "," + dc);
			}
		}
		Assert.Equal(8, swiped.Count);
	}

	[Fact]
	public void EachGemNeighboursExactlyItsAdjacentGemsOnEveryGridSize() {
		// A journey level of each size Board.OnArrangeBoard lays out, 6x6 to 16x16.
		string[] levels = { "Beginning 0", "Animals 1", "Animals 4", "Animals 3", "Animals 7", "Animals 8", "Animals 9",
			"Sports 3", "Sports 5", "Sports 4", "Numbers 6", "House 0", "House 7", "House 4", "House 5", "House 16",
			"House 19", "Trees 18", "Trees 15" };
		int[] dr = { 1, -1, 0, 0, 1, 1, -1, -1 }, dc = { 0, 0, -1, 1, -1, 1, -1, 1 };
		HashSet<string> grids = new HashSet<string>();
		Journey("Beginning", 0);
		// Each next board the way the level end's next and replay make it, its category stored as its box does.
		foreach (string level in levels) {
			PlayerPrefs.SetString("category", level.Split(' ')[0]);
			Game.Do("call MainMenuController OnSetNextGame " + level.Split(' ')[1], "call GamePlayController OnReplay");
			Board board = Game.Board;
			grids.Add(PlayerPrefs.GetString("grid"));
			for (int r = 0; r < board.GridRow; r++)
				for (int c = 0; c < board.GridCol; c++) {
					Gem gem = Board.gems[r * board.GridCol + c];
					List<Gem>[] lists = { gem.upNeighbor, gem.downNeighbor, gem.leftNeighbor, gem.rightNeighbor,
						gem.upLeftNeighbor, gem.upRightNeighbor, gem.downLeftNeighbor, gem.downRightNeighbor };
					for (int k = 0; k < 8; k++) {
						int rr = r + dr[k], cc = c + dc[k];
						bool inside = rr >= 0 && cc >= 0 && rr < board.GridRow && cc < board.GridCol;
						Assert.True(lists[k].SequenceEqual(inside ? new[] { Board.gems[rr * board.GridCol + cc] } : new Gem[0]),
							PlayerPrefs.GetString("grid") + ": gem " + r + "," + c + " list " + k);
					}
				}
		}
		Assert.Equal(levels.Length, grids.Count);
	}

	[Theory]
	[InlineData("Beginning", 0, HV)]
	[InlineData("Animals", 2, HVD)]
	[InlineData("Sports", 0, HVRHRV)]
	[InlineData("Sports", 1, ALL)]
	[InlineData("instant", 0, HV)]
	[InlineData("instant", 1, HVD)]
	[InlineData("instant", 2, HVRHRV)]
	[InlineData("instant", 3, ALL)]
	[InlineData("instant", 4, ALL)]
	[InlineData("leaderboard", 0, ALL)]
	public void WordsLieInTheRoundsDirectionsAndNumberWordCount(string start, int arg, string allowed) {
		if (start == "instant")
			Instant(arg);
		else if (start == "leaderboard") {
			Game.Launch();
			Game.Do("call LanguageScript chooseLanguage 0", "call MainMenuScript calendarFunction");
			PlayerPrefs.SetInt("totalCoins", 5);
			Game.Do("call JourneyMenuScript buyForLeaderboard", "wait 1");
		} else
			Journey(start, arg);
		// New boards of the same round until some 50 words have been placed: every direction shows.
		HashSet<string> used = new HashSet<string>();
		for (int placed = 0; placed < 50; Game.Do("call GamePlayController OnReplay")) {
			string[] words = Game.WordsLeft();
			Assert.Equal(Game.Int("wordCount"), words.Distinct().Count());
			foreach (string word in words) {
				List<string> dirs = Game.Lines(word).Select(l => l.dir).Intersect(allowed.Split(' ')).ToList();
				Assert.True(dirs.Count > 0, word + " lies in no allowed direction");
				used.UnionWith(dirs);
			}
			placed += words.Length;
		}
		Assert.Equal(allowed.Split(' ').OrderBy(d => d), used.OrderBy(d => d));
	}

	[Fact]
	public void NumericBoardHoldsDigitsOnly() {
		Journey("Numbers", 0);
		Assert.All(Game.Rows(), row => Assert.Matches("^[0-9]( [0-9])*$", row));
		Assert.All(Game.WordsLeft(), word => Assert.NotEmpty(Game.Lines(word)));
	}

	[Fact]
	public void MissingLetterBoardHidesOneLetterOfEachWordNeverTheFirst() {
		Journey("Sports", 3);
		string[] words = Game.WordsLeft();
		Assert.Equal(words.Length, string.Concat(Game.Rows()).Count(ch => ch == '_'));
		Assert.All(words, word => Assert.Contains(Game.Lines(word), l => l.cells.Count(ch => ch == '_') == 1 && l.cells[0] != '_'));
		// The hidden letter is still there to swipe.
		Game.Do(Game.SwipeFor(words[0]), "wait 1");
		Assert.Equal(1, Game.Board.wordsFound);
	}

	[Fact]
	public void WrongSwipeShakesItsGemsAndCountsNothing() {
		Journey("Beginning", 0);
		string[] words = Game.WordsLeft(), rows = Game.Rows();
		Game.Do("swipe 0 0 0 1", "wait 1");
		Assert.Equal("WrongAnim", Board.gems[0].GetComponent<Animator>().state);
		Assert.Equal("WrongAnim", Board.gems[1].GetComponent<Animator>().state);
		Assert.NotEqual("WrongAnim", Board.gems[2].GetComponent<Animator>().state);
		// 4 s on, the shaken gems are rescaled, even with the swipe list cleared.
		Game.Do("wait 4");
		Assert.Equal(0.3f, Board.gems[1].transform.localScale.x);
		Assert.Equal(1.1f, Board.gems[2].transform.localScale.x);
		Assert.Equal(0, Game.Board.wordsFound);
		Assert.Equal(words, Game.WordsLeft());
		Assert.Equal(rows, Game.Rows());
	}

	[Fact]
	public void HintFlashesTheFirstLetterOfAWordLeftForTenCoins() {
		Journey("Beginning", 0);
		string[] words = Game.WordsLeft();
		foreach (string word in words.Skip(1))
			Game.Do(Game.SwipeFor(word), "wait 1");
		// Three words found: the hint passes over their first letters to the one left.
		Predicate<Gem> flashing = g => g.GetComponent<Animator>().state == "HintAnim2";
		Game.Do("call Board OnStartHint");
		Assert.DoesNotContain(Board.gems, flashing);
		PlayerPrefs.SetInt("totalCoins", 25);
		// A second hint while the first flashes is refused and costs nothing.
		Game.Do("call Board OnStartHint", "call Board OnStartHint");
		Assert.Equal(15, Game.Int("totalCoins"));
		Assert.Equal("15", Game.Text(GameObject.Find("GameCoins")));
		Gem hinted = Assert.Single(Board.gems, flashing);
		Assert.Equal(new Color32(252, 100, 100, 255), (Color32)hinted.GetComponent<SpriteRenderer>().color);
		int at = Board.gems.IndexOf(hinted);
		Assert.Contains(Game.Lines(words[0]), l => l.r * Game.Board.GridCol + l.c == at);
		Game.Do("wait 5");
		Assert.Equal(Color.white, hinted.GetComponent<SpriteRenderer>().color);
	}

	// A shuffle while a hint flashes leaves the hint's end working and the next hint free.
	[Fact]
	public void HintThenShuffleThenALaterHintFlashes() {
		Journey("Beginning", 0);
		foreach (string word in Game.WordsLeft().Take(2))
			Game.Do(Game.SwipeFor(word), "wait 1");
		PlayerPrefs.SetInt("totalCoins", 30);
		Game.Do("call Board OnStartHint", "call Board shuffleFunction", "wait 6", "call Board OnStartHint");
		Assert.Equal(0, Game.Int("totalCoins"));
		Assert.Single(Board.gems, g => g.GetComponent<Animator>().state == "HintAnim2");
	}

	[Fact]
	public void ShufflePlacesTheWordsLeftAgainForTenCoins() {
		Journey("Beginning", 0);
		Game.Do(Game.SwipeFor(Game.WordsLeft()[0]), "wait 1");
		string[] left = Game.WordsLeft(), rows = Game.Rows();
		Game.Do("call Board shuffleFunction", "wait 1");
		Assert.Equal(rows, Game.Rows());
		PlayerPrefs.SetInt("totalCoins", 10);
		Game.Do("call Board shuffleFunction", "wait 1");
		Assert.Equal(0, Game.Int("totalCoins"));
		Assert.NotEqual(string.Concat(rows).ToLower(), string.Concat(Game.Rows()).ToLower());
		Assert.Equal(left, Game.WordsLeft());
		Assert.All(left, word => Assert.Contains(Game.Lines(word), l => HV.Split(' ').Contains(l.dir)));
		Assert.Equal(1, Game.Board.wordsFound);
		Game.FindAll();
		Assert.Equal(4, Game.Board.wordsFound);
	}
}
