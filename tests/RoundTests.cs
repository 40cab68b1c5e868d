using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// A round from Play to its end, through the scene and commands.
/// </summary>
public class RoundTests {

	// From the level list of a category box (a locked box bought with chalk first), Play(level).
	static void Journey(int box, int level, int language = 0, int chalk = 0) {
		Game.Launch();
		PlayerPrefs.SetInt("totalChalk", chalk);
		Game.Do("call LanguageScript chooseLanguage " + language, "call JourneyMenuScript OnClickLevels " + box);
		if (box > 0)
			Game.Do("call JourneyMenuScript OnClickLevels " + box);
		Game.Do("call MainMenuController Play " + level, "wait 1.5");
	}

	static string Pref(string key) {
		return Game.Do("pref " + key).Split(": ")[1].Trim();
	}

	static string Clock() {
		return Game.Text(GameObject.Find("Clock"));
	}

	// No swipe counts while the exit pop-up (the back key's) is open.
	[Fact]
	public void ExitPopUpBlocksTheBoard() {
		Journey(0, 0);
		string word = Game.WordsLeft()[0];
		Game.Do("key escape", Game.SwipeFor(word));
		Assert.Equal(0, Game.Board.wordsFound);
		Game.Do("call PopUpsScript hideExitPopUp", Game.SwipeFor(word));
		Assert.Equal(1, Game.Board.wordsFound);
	}

	// The level's settings, the words of the category's list in the language.
	[Fact]
	public void PlaySetsTheLevelAndItsWords() {
		Journey(0, 1, language: 1);
		Assert.Equal(new[] { "6x6", "4", "1", "hv", "300" }, new[] { "grid", "wordCount", "type", "journeyDirection", "timerLimit" }.Select(Pref));
		Assert.Equal("game", Pref("scene"));
		Assert.All(Game.Rows(), r => Assert.Equal(6, r.Split(' ').Length));
		string[] spanish = File.ReadAllLines(Path.Combine(System.AppContext.BaseDirectory, "Resources", "Spanish-Mix.txt")).Select(w => w.Trim().ToLower()).ToArray();
		Assert.Equal(4, Game.WordsLeft().Length);
		Assert.All(Game.WordsLeft(), w => Assert.Contains(w, spanish));
		Assert.Equal("05:00", Clock());
		Assert.True(Game.Active("BlitzModePopUp"));
		Assert.True(Game.Active("GameGuide0"));
		// The next level keeps the language's list.
		Game.FindAll();
		Game.Do("call GamePlayController OnNext", "wait 1");
		Assert.Equal(2, Game.Int("type"));
		Assert.All(Game.WordsLeft(), w => Assert.Contains(w, spanish));
	}

	// A normal level found to its end writes its results and shows the pop-up.
	[Fact]
	public void NormalLevelEndWritesResults() {
		Journey(0, 0);
		Game.Do("wait 20");
		Game.FindAll();
		Assert.True(Game.Active("LevelCompletePopUp"));
		Assert.Equal(1, Game.Int("BeginningLevelFinished"));
		Assert.Equal("true", Pref("BeginningRecorded0"));
		Assert.Equal(1, Game.Int("BeakerBeginning0"));
		Assert.Equal(5, Game.Int("totalChalk"));
		Assert.Equal(0, Game.Int("completedCategory"));
		Assert.Equal(Clock(), Pref("gameTime"));
		Assert.Equal(Clock(), Game.Text(GameObject.Find("Time")));
		int best = Game.Int("BTJourneyBeginning0");
		Assert.InRange(best, 20, 30);
		Assert.Equal((best / 60).ToString("00") + ":" + (best % 60).ToString("00"), Game.Text(GameObject.Find("BestTime")));

		// Replayed slower: the best time stays, the level is not counted again.
		Game.Do("call GamePlayController OnReplay", "wait 60");
		Game.FindAll();
		Assert.True(Game.Active("LevelCompletePopUp"));
		Assert.Equal(best, Game.Int("BTJourneyBeginning0"));
		Assert.Equal(1, Game.Int("BeginningLevelFinished"));
		Assert.Equal(2, Game.Int("BeakerBeginning0"));
		Assert.Equal(10, Game.Int("totalChalk"));
	}

	// Every power-up needs 10 coins; without them nothing changes. The
	// clock stays stopped 10 s from the last stop bought.
	[Fact]
	public void PowerupRefusedWithoutCoins() {
		Journey(0, 0);
		string[] rows = Game.Rows();
		Game.Do("call Board shuffleFunction", "call GamePlayController OnStopPowerup", "wait 3");
		Assert.Equal(rows, Game.Rows());
		Assert.Equal("00:03", Clock());
		PlayerPrefs.SetInt("totalCoins", 20);
		Game.Do("call GamePlayController OnStopPowerup", "wait 5", "call GamePlayController OnStopPowerup", "wait 9.5");
		Assert.Equal(0, Game.Int("totalCoins"));
		Assert.Equal("00:03", Clock());
		Game.Do("wait 2");
		Assert.NotEqual("00:03", Clock());
	}

	// Blitz stops at 0; a revive for 20 coins adds 30 seconds. The
	// time kept is the limit and the revive's seconds less those left, as the clock showed them.
	[Fact]
	public void BlitzTimesOutAndPaidReviveAddsTime() {
		Journey(0, 1);
		Game.Do("wait 301");
		Assert.True(Game.Active("GameOverPopUp"));
		Assert.True(Game.Active("AddTimeBtns"));
		PlayerPrefs.SetInt("totalCoins", 25);
		Game.Do("call GamePlayController OnReviveCoins", "wait 2");
		Assert.False(Game.Active("GameOverPopUp"));
		Assert.Equal(5, Game.Int("totalCoins"));
		Assert.Equal("00:30", Clock());
		Game.FindAll();
		int left = int.Parse(Clock().Split(':')[1]), played = 330 - left;
		string time = (played / 60).ToString("00") + ":" + (played % 60).ToString("00");
		Assert.Equal(new[] { time, time, time }, new[] { Pref("gameTime"), Game.Text(GameObject.Find("Time")), Game.Text(GameObject.Find("BestTime")) });
		Assert.Equal(played, Game.Int("BTJourneyBeginning1"));
		// The next round starts with the level's full time; a revive without the coins is refused.
		Game.Do("call GamePlayController OnReplay", "wait 1.5");
		Assert.False(Game.Active("LevelCompletePopUp"));
		Assert.Equal("05:00", Clock());
		Game.Do("wait 301", "call GamePlayController OnReviveCoins");
		Assert.True(Game.Active("GameOverPopUp"));
	}

	// The rush word's countdown starts again with each word found, and ends the round at 0.
	[Fact]
	public void RushCountdownEndsTheRound() {
		Journey(0, 3);
		Game.Do("wait 100");
		string first = Game.WordsLeft()[0];
		Game.Do(Game.SwipeFor(first), "wait 100");
		Assert.False(Game.Active("GameOverPopUp"));
		Assert.DoesNotContain(first, Game.WordsLeft());
		Game.Do("wait 82");
		Assert.True(Game.Active("GameOverPopUp"));
		Assert.True(Game.Active("ReviveWordBtns"));
		Assert.Equal("0", Game.Text(GameObject.Find("RushTimer")));
	}

	// Shuffle re-mixes the board after a word; a missing-letter level shows its guide once a start.
	[Fact]
	public void ShuffleAndMissingLetters() {
		Journey(0, 2);
		string[] rows = Game.Rows();
		Game.Do(Game.SwipeFor(Game.WordsLeft()[0]), "wait 1");
		Assert.NotEqual(rows.Select(r => r.ToLower()), Game.Rows().Select(r => r.ToLower()));

		Journey(2, 3, chalk: 25);
		Assert.True(Game.Active("MissingGuide"));
		Assert.Contains(Game.Rows(), r => r.Contains('_'));
		Game.Do("call PopUpsScript hideMissingLetters", "call GamePlayController OnReplay", "wait 1");
		Assert.False(Game.Active("MissingGuide"));
		Game.Launch(fresh: false);
		Game.Do("call MainMenuController Play 3", "wait 1");
		Assert.True(Game.Active("MissingGuide"));
	}

	// A leaderboard word adds 10 seconds, a point and a new board; the time out ends the run.
	[Fact]
	public void LeaderboardWordAddsTimeAndPoint() {
		Game.Launch();
		Game.Do("call LanguageScript chooseLanguage 0", "call MainMenuScript calendarFunction", "call MainMenuController Play 0", "wait 5");
		Assert.Equal("00:27", Clock());
		Game.Do(Game.SwipeFor(Game.WordsLeft().Single()), "wait 1");
		Assert.Equal(1, Game.Int("leaderboardScore"));
		Assert.Single(Game.WordsLeft());
		Assert.Equal("+10", Game.Text(GameObject.Find("AddedSeconds(Clone)")));
		Assert.StartsWith("00:3", Clock());
		Game.Do("wait 40");
		Assert.False(Game.Active("GAME_PLAY"));
	}

	// Next plays the following level; quit reopens the level list.
	[Fact]
	public void NextPlaysFollowingLevelAndQuitReopensList() {
		Journey(0, 0);
		Game.FindAll();
		Game.Do("call GamePlayController OnNext", "wait 1");
		Assert.False(Game.Active("LevelCompletePopUp"));
		Assert.Equal(1, Game.Int("currentLevel"));
		Assert.Equal(1, Game.Int("type"));
		Assert.Equal(4, Game.WordsLeft().Length);
		Game.Do("call GamePlayController OnQuit", "wait 1");
		Assert.False(Game.Active("GAME_PLAY"));
		Assert.True(Game.Active("JourneyLevels"));
	}

	// The category's last level unlocks its letter, with the Beginning pop-up.
	[Fact]
	public void LastLevelUnlocksTheLetter() {
		Journey(0, 0);
		for (int level = 0; level < 3; level++) {
			Game.FindAll();
			Assert.Equal(0, Game.Int("completedCategory"));
			Assert.False(Game.Active("LetterPopUp"));
			Game.Do("call GamePlayController OnNext", "wait 1");
		}
		Game.FindAll();
		Assert.Equal(1, Game.Int("completedCategory"));
		Assert.Equal(0, Game.Int("GetLetter"));
		Assert.Equal(1, Game.Int("totalLetters"));
		Assert.Equal(4, Game.Int("BeginningLevelFinished"));
		Assert.InRange(Game.Int("BTJourneyBeginning1"), 0, 10);
		Assert.True(Game.Active("LetterPopUp"));
		Assert.True(Game.Active("BeginningCompletePopUp"));
		Game.Do("wait 200");
		Assert.False(Game.Active("GameOverPopUp"));
		Game.Do("call GamePlayController OnNext", "wait 1");
		Assert.True(Game.Active("JourneyLevels"));
	}

	// An instant round keeps its lowest time under its mode, size, words and
	// difficulty, and a slower replay shows it as the best time.
	[Fact]
	public void InstantBestTimeKeptOverASlowerReplay() {
		Game.Launch();
		Game.Do("call LanguageScript chooseLanguage 0", "call MainMenuScript instantFunction", "call InstantGroup setSize 1",
			"call InstantGroup setType 2", "call MainMenuController Play 0", "wait 1.5");
		Game.FindAll();
		int best = Game.Int("BTShuffleInstantS1W0D0");
		Assert.InRange(best, 1, 60);
		Game.Do("call GamePlayController OnReplay", "wait 100");
		Game.FindAll();
		Assert.True(Game.Active("LevelCompletePopUp"));
		Assert.Equal(best, Game.Int("BTShuffleInstantS1W0D0"));
		Assert.Equal((best / 60).ToString("00") + ":" + (best % 60).ToString("00"), Game.Text(GameObject.Find("BestTime")));
		Assert.StartsWith("01:4", Game.Text(GameObject.Find("Time")));
	}

	// A random instant round draws its options and is played to its end (the chosen
	// options are ServiceTests'); its grid is the size it drew, not the one stored before.
	[Fact]
	public void RandomInstantRound() {
		Game.Launch();
		Game.Do("call LanguageScript chooseLanguage 0", "call MainMenuScript instantFunction", "call InstantGroup setSize 4",
			"call MainMenuController Play 1", "wait 1");
		int side = 8 + 2 * Game.Int("size");
		Assert.NotEqual(4, Game.Int("size"));
		Assert.Equal(side + "x" + side, Pref("grid"));
		Assert.Equal(Game.Int("wordCount"), Game.WordsLeft().Length);
		Game.FindAll();
		Assert.True(Game.Active("LevelCompletePopUp"));
		Assert.Equal(5, Game.Int("totalChalk"));
	}
}
