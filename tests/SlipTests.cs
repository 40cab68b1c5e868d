using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Slips in the rules, one test each, through the scene where a player meets them.
/// </summary>
public class SlipTests {

	// The calendar guide shows the first time a level list is closed after the game
	// instructions, and only then.
	[Fact]
	public void CalendarGuideShowsOnce() {
		Game.Launch();
		Game.Do("call JourneyMenuScript OnClickLevels 0", "call JourneyMenuScript OnCloseLevels");
		Assert.False(Game.Active("CalendarGuide"));
		Game.Do("call JourneyMenuScript OnClickLevels 0", "call MainMenuController Play 0", "wait 1.5", "call GamePlayController OnQuit", "wait 1");
		Assert.Equal(1, Game.Int("GameInstructions"));
		Assert.True(Game.Active("JourneyLevels"));
		Game.Do("call JourneyMenuScript OnCloseLevels");
		Assert.True(Game.Active("CalendarGuide"));
		Assert.Contains("CalendarGuide/CalendarGuideText: Come back everyday", Game.Texts());
		Game.Do("call PopUpsScript hideCalGuide", "call JourneyMenuScript OnClickLevels 0", "call JourneyMenuScript OnCloseLevels");
		Assert.False(Game.Active("CalendarGuide"));
	}

	// A used shuffle shows as Shuffle Discoverer's percentage and check, next to
	// Stop Discoverer's, in the order of the award names.
	[Fact]
	public void PercentagesFollowShuffleThenStop() {
		Game.Launch();
		PlayerPrefs.SetInt("totalCoins", 10);
		Game.Do("call JourneyMenuScript OnClickLevels 0", "call MainMenuController Play 0", "wait 1.5", "call Board shuffleFunction", "wait 1");
		Game.FindAll();
		while (GameObject.Find("CloseAwardBtn") != null)
			Game.Do("click CloseAwardBtn");
		Game.Do("call GamePlayController OnQuit", "call MainMenuScript awardsFunction");
		string awards = Game.Texts();
		Assert.Contains("Award26/Percent: 100%", awards);
		Assert.Contains("Award27/Percent: 0%", awards);
		GameObject[] buttons = Game.Get<MainMenuScript>("MainMenuScript").awardsButtons;
		Assert.True(buttons[26].transform.Find("Checked").gameObject.activeSelf);
		Assert.False(buttons[27].transform.Find("Checked").gameObject.activeSelf);
	}

	// A certificate's share buttons name its own award, whatever is still queued.
	[Fact]
	public void ShareNamesTheCertificatesAward() {
		Game.Launch();
		Game.Do("call MainMenuScript powerUpAwardFunction stop", "call MainMenuScript powerUpAwardFunction hint", "call PopUpsScript showCertificates");
		Assert.Contains("I have won the award Hint discoverer. Do you have it?", Game.Do("click FacebookImg"));
		Assert.Contains("award+Hint+discoverer.", Game.Do("click TwitterImg"));
		Game.Do("click CloseAwardBtn");
		Assert.Contains("I have won the award Stop Discoverer.", Game.Do("click FacebookImg"));
		Assert.Contains("award+Stop+Discoverer.", Game.Do("click TwitterImg"));
	}

	// The Facebook texts: the letter apart from its word, "Do you have it?", the
	// level counted from 1 as Twitter does.
	[Fact]
	public void FacebookTexts() {
		Game.Launch();
		Game.Do("call JourneyMenuScript OnClickLevels 0", "call MainMenuController Play 2", "wait 1.5");
		Assert.Contains("I have finished the level 3 of the pack beginning in ", Game.Do("call FacebookScript ShareScore"));
		Assert.Contains("finished+the+level+3+of", Game.Do("call TwitterScript OnShare_Score"));
		PlayerPrefs.SetInt("GetLetter", 4);
		Assert.Contains("I have completed the letter -. Have you got it yet?", Game.Do("call FacebookScript ShareLetterUnlocked"));
		Assert.Contains("I have won the award Box Explorer I. Do you have it?", Game.Do("call FacebookScript ShareAward 17"));
	}

	// A word list's trailing newline and blank lines give no empty word.
	[Fact]
	public void NoEmptyWordInTheDictionary() {
		Game.Launch();
		Game.Do("call JourneyMenuScript OnClickLevels 0", "call MainMenuController Play 0", "wait 1.5");
		string[] mix = File.ReadAllLines(Path.Combine(System.AppContext.BaseDirectory, "Resources", "Mix.txt"));
		Assert.Equal(mix.Select(w => w.Trim().ToLower()), Loader.dictionary);
		Loader loader = Game.Get<Loader>("Loader");
		loader.file = new TextAsset { text = "Cat\n\n  \r\ndog\r\n" };
		loader.callStart();
		Assert.Equal(new[] { "cat", "dog" }, Loader.dictionary);
	}

	// Every start cell that PositionFinder gives, in every direction, holds the whole
	// word on the grid, and every cell that could start the word is given.
	[Fact]
	public void EveryStartCellFitsTheGrid() {
		string[] names = { "RIGHT", "DOWN", "LEFT", "UP", "RIGHT_DOWN", "RIGHT_UP", "LEFT_DOWN", "LEFT_UP" };
		int[] rowStep = { 0, -1, 0, 1, -1, 1, -1, 1 };
		int[] colStep = { 1, 0, -1, 0, 1, 1, -1, -1 };
		foreach ((int rows, int cols) in new[] { (6, 6), (7, 9), (10, 8), (16, 16) })
			for (int length = 2; length <= System.Math.Min(rows, cols); length++)
				for (int d = 0; d < 8; d++) {
					List<Vector2> starts = new PositionFinder(rows, cols).Pre_Calculated_Regions(names[d], length, true);
					var expected = new List<(int, int)>();
					for (int r = 0; r < rows; r++)
						for (int c = 0; c < cols; c++) {
							int r2 = r + rowStep[d] * (length - 1), c2 = c + colStep[d] * (length - 1);
							if (r2 >= 0 && r2 < rows && c2 >= 0 && c2 < cols)
								expected.Add((r, c));
						}
					Assert.True(expected.OrderBy(p => p).SequenceEqual(starts.Select(v => ((int)v.x, (int)v.y)).OrderBy(p => p)),
						names[d] + " " + rows + "x" + cols + " length " + length);
				}
	}

	// Each box bought with chalk counts for Box Explorer; opening a bought box does not.
	[Fact]
	public void BoughtBoxCountsForBoxExplorer() {
		Game.Launch();
		PlayerPrefs.SetInt("totalChalk", 45);
		Game.Do("call JourneyMenuScript OnClickLevels 1", "call JourneyMenuScript OnClickLevels 2", "call JourneyMenuScript OnClickLevels 1");
		Assert.Equal(0, Game.Int("totalChalk"));
		Assert.Equal(new[] { 2, 2, 2 }, new[] { "BoxExplorer1", "BoxExplorer2", "BoxExplorer3" }.Select(Game.Int));
		Assert.Equal(1, Game.Int("BoxExplorer1-Recognized"));
		Assert.Equal(1, Game.Int("NumAward"));
		string awards = Game.Do("call MainMenuScript awardsFunction", "texts");
		Assert.Contains("Award17/Percent: 100%", awards);
		Assert.Contains("Award18/Percent: 40%", awards);
		Assert.Contains("Award19/Percent: 20%", awards);
	}
}
