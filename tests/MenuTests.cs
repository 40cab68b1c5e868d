using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The menus: first start, language, tabs and sound, journey boxes; through the scene
/// and commands.
/// </summary>
public class MenuTests {

	static JourneyMenuScript Journey {
		get { return Game.Get<JourneyMenuScript>("JourneyMenuScript"); }
	}

	static string Sprite(GameObject go, string child = null) {
		return (child == null ? go : go.transform.Find(child).gameObject).GetComponent<Image>().sprite.name;
	}

	// A second start that continues the first after these prefs were saved.
	static void Relaunch(params (string key, int value)[] prefs) {
		foreach (var p in prefs)
			PlayerPrefs.SetInt(p.key, p.value);
		Game.Launch(fresh: false);
	}

	// Every stored pref as the game reads it, written out through the PlayerPrefs file setting.
	static Dictionary<string, string> Prefs() {
		string file = Path.GetTempFileName();
		System.Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", file);
		try {
			PlayerPrefs.Save();
			return File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[1], p => p[2]);
		} finally {
			System.Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", null);
			File.Delete(file);
		}
	}

	// The first start fills the defaults and shows the picker, tutorial and splash once; a
	// later start skips them; deleteValues makes the next start a first one again.
	[Fact]
	public void FirstStartShowsItsPopUpsOnceAndDeleteValuesStartsOver() {
		Game.Launch();
		Assert.Equal("english", PlayerPrefs.GetString("language"));
		Assert.Equal(10000, Game.Int("BTJourneyCountries19"));
		Assert.Equal("false", PlayerPrefs.GetString("CountriesRecorded19"));
		string[] firstShown = { "SplashScreen", "LanguagePopUp", "JourneyGuide0" };
		Assert.All(firstShown, n => Assert.True(Game.Active(n), n));
		Game.Do("wait 4", "call LanguageScript chooseLanguage 1");
		Assert.False(Game.Active("SplashScreen"));
		Assert.False(Game.Active("LanguagePopUp"));
		// The tutorial's box shows the first box's name.
		string guide4 = Game.Do("call PopUpsScript journeyInstructions", "call PopUpsScript journeyInstructions",
			"call PopUpsScript journeyInstructions", "call PopUpsScript journeyInstructions", "texts");
		Assert.Contains("JourneyGuide4/BeginningName: inicio", guide4);
		PlayerPrefs.SetInt("totalChalk", 30);
		Game.Do("call JourneyMenuScript OnClickLevels 1");

		Relaunch();
		Assert.All(firstShown, n => Assert.False(Game.Active(n), n));
		Assert.Contains("JourneyTab/Text: viaje", Game.Texts());
		Assert.Equal("opened", Sprite(Journey.mainBtnLevel[1]));

		Game.Do("call Database deleteValues");
		Relaunch();
		Assert.All(firstShown, n => Assert.True(Game.Active(n), n));
		Assert.Contains("JourneyTab/Text: journey", Game.Texts());
		Assert.Equal(0, Game.Int("AnimalsBought"));
		Assert.Equal(0, Game.Int("totalChalk"));
		Assert.Equal("locked0", Sprite(Journey.mainBtnLevel[1]));
	}

	// The rule under the first start: whatever a player changed, deleteValues brings every key back to
	// what a first start has (an absent key reads as 0). "aq" is the music setting's own key.
	[Fact]
	public void DeleteValuesLeavesEveryKeyAsAFirstStart() {
		Game.Launch();
		Dictionary<string, string> first = Prefs();
		foreach (string key in first.Keys.Where(k => k != "aq"))
			if (PlayerPrefs.GetString(key, null) == null)
				PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + 7);
			else
				PlayerPrefs.SetString(key, PlayerPrefs.GetString(key) + "x");
		Game.Do("call Database deleteValues");
		Relaunch();
		Dictionary<string, string> later = Prefs();
		foreach (string key in first.Keys.Union(later.Keys))
			Assert.True((first.GetValueOrDefault(key) ?? "0") == (later.GetValueOrDefault(key) ?? "0"),
				key + ": " + first.GetValueOrDefault(key) + " at a first start, " + later.GetValueOrDefault(key) + " after deleteValues");
	}

	// The picker and the settings flags switch the language; menu, level list and game
	// labels follow.
	[Fact]
	public void LanguageSwitchesMenuAndGameLabels() {
		Game.Launch();
		Game.Do("call LanguageScript chooseLanguage 1");
		Assert.Contains("JourneyTab/Text: viaje", Game.Texts());
		Assert.Equal("mezclar", Game.Text(Game.Get<LanguageScript>("LanguageScript").gameObjects[0]));
		// The flags: Spanish -> flag 1 Portuguese -> flag 1 English -> flag 2 Portuguese.
		Game.Do("call MainMenuScript settingsFunction", "call MainMenuScript changeLanguage 1");
		Assert.Equal("portuguese", PlayerPrefs.GetString("language"));
		Assert.Contains("JourneyTab/Text: viagem", Game.Texts());
		Game.Do("call MainMenuScript settingsFunction", "call MainMenuScript changeLanguage 1");
		Assert.Equal("english", PlayerPrefs.GetString("language"));
		Assert.Contains("AwardsTab/Text: awards", Game.Texts());
		Game.Do("call MainMenuScript settingsFunction", "call MainMenuScript changeLanguage 2");
		Assert.Equal("portuguese", PlayerPrefs.GetString("language"));
		Assert.Equal(new[] { "portuguese", "english", "spanish" }, Game.Get<MainMenuScript>("MainMenuScript").flags.Select(f => Sprite(f)));
		Assert.Equal("prêmios", Game.Text(GameObject.Find("AwardsTab").transform.Find("Text").gameObject));
		Assert.Equal("tempo", Game.Text(Game.Get<LanguageScript>("LanguageScript").gameObjects[1]));
		string list = Game.Do("call JourneyMenuScript OnClickLevels 0", "texts");
		Assert.Contains("Level1/levelText: Nivel 1", list);
		Assert.Contains("Level1/bestTime: melhor tempo 00:00", list);
	}

	// Each tab shows its group and its highlighted button; the calendar opens and closes.
	[Fact]
	public void MenuTabsShowTheirGroups() {
		Game.Launch();
		string[] groups = { "JourneyGroup", "InstantGroup", "AwardsGroup", "ShopGroup" };
		string[] tabs = { "journeyFunction", "instantFunction", "awardsFunction", "shopFunction" };
		for (int i = tabs.Length - 1; i >= 0; i--) {
			Game.Do("call MainMenuScript " + tabs[i]);
			for (int g = 0; g < groups.Length; g++) {
				Assert.Equal(g == i, Game.Active(groups[g]));
				Assert.Equal(g == i, Game.Active(groups[g].Replace("Group", "BtnHi")));
			}
		}
		Assert.Equal("journey", PlayerPrefs.GetString("kindGame"));
		Game.Do("call MainMenuScript instantFunction");
		Assert.Equal("instant", PlayerPrefs.GetString("kindGame"));
		Assert.True(Game.Active("InstantGuide0"));
		Game.Do("call MainMenuScript settingsFunction");
		Assert.True(Game.Active("SettingsGroup"));
		Game.Do("call MainMenuScript settingsFunction");
		Assert.False(Game.Active("SettingsGroup"));
		Game.Do("call MainMenuScript journeyFunction", "call JourneyMenuScript ShowCalendar");
		Assert.True(Game.Active("CalendarPanel"));
		Assert.Equal("leaderboard", PlayerPrefs.GetString("kindGame"));
		Assert.Contains("CalendarPanel/CalendarText2: infinite rocky", Game.Texts());
		Game.Do("call JourneyMenuScript CloseCalendar");
		Assert.False(Game.Active("CalendarPanel"));
		Assert.Equal("journey", PlayerPrefs.GetString("kindGame"));
		// A new start opens the tab it was left on.
		Game.Do("call MainMenuScript instantFunction");
		Relaunch();
		for (int g = 0; g < groups.Length; g++)
			Assert.Equal(g == 1, Game.Active(groups[g]));
	}

	// The awards tab shows each award's share of its goal and a check once its
	// certificate was shown.
	[Fact]
	public void AwardsShowPercentagesAndChecks() {
		Game.Launch();
		PlayerPrefs.SetInt("WordRockerDetective2", 37);
		PlayerPrefs.SetInt("NonStop1", 5400);
		Game.Do("call MainMenuScript powerUpAwardFunction hint", "call PopUpsScript showCertificates", "click CloseAwardBtn");
		string awards = Game.Do("call MainMenuScript awardsFunction", "texts");
		Assert.Contains("Award1/Percent: 14%", awards);
		Assert.Contains("Award20/Percent: 150%", awards);
		Assert.Contains("Award25/Percent: 100%", awards);
		Assert.Contains("Award32/Percent: 0%", awards);
		GameObject[] buttons = Game.Get<MainMenuScript>("MainMenuScript").awardsButtons;
		Assert.Equal(new[] { 25 }, Enumerable.Range(0, 33).Where(i => buttons[i].transform.Find("Checked").gameObject.activeSelf));
	}

	// soundFunction switches the sound and the menu music; the music setting stops it and
	// is kept at quit for the next start.
	[Fact]
	public void SoundAndMusicSettings() {
		Game.Launch();
		AudioSource music = Game.Get<AudioSource>("MusicAudio");
		Assert.True(music.isPlaying);
		Assert.Equal("menuMusic", music.clip.name);
		Game.Do("call MainMenuScript settingsFunction", "call MainMenuScript soundFunction");
		Assert.Equal(1, Game.Int("sound"));
		Assert.False(music.isPlaying);
		Assert.True(Game.Active("SoundOffBtn"));
		Assert.False(Game.Active("SoundOnBtn"));
		Game.Do("call MainMenuScript soundFunction");
		Assert.Equal(0, Game.Int("sound"));
		Assert.True(music.isPlaying);
		Assert.True(Game.Active("SoundOnBtn"));

		Game.Do("call SettingControllerScript OnSetMusic 0");
		Assert.False(music.isPlaying);
		Assert.True(Game.Active("MusicOnBtn"));
		Assert.False(Game.Active("MusicOffBtn"));
		// Still off after a level is played and quit.
		Game.Do("call JourneyMenuScript OnClickLevels 0", "call MainMenuController Play 0", "wait 1", "call GamePlayController OnQuit", "wait 1",
			"call MainMenuScript settingsFunction");
		Assert.False(Game.Get<AudioSource>("MusicAudio").isPlaying);
		Assert.True(Game.Active("MusicOnBtn"));
		Host.Quit();
		Assert.Equal(0, Game.Int("aq"));
		Relaunch();
		Assert.False(Game.Get<AudioSource>("MusicAudio").isPlaying);
		Game.Do("call MainMenuScript settingsFunction", "call SettingControllerScript OnSetMusic 0");
		Assert.True(Game.Get<AudioSource>("MusicAudio").isPlaying);
		Assert.True(Game.Active("MusicOffBtn"));
		// Back from an instant round the menu plays its own music.
		Game.Do("call MainMenuScript instantFunction", "call MainMenuController Play 0", "wait 1", "call GamePlayController OnQuit", "wait 1");
		Assert.Equal("menuMusic", Game.Get<AudioSource>("MusicAudio").clip.name);
	}

	// A locked box opens for its chalk price and counts as bought; without the chalk the
	// no-coins pop-up shows and nothing changes.
	[Fact]
	public void LockedBoxOpensForChalkOrShowsNoCoins() {
		Game.Launch();
		PlayerPrefs.SetInt("totalChalk", 30);
		Game.Do("call JourneyMenuScript OnClickLevels 1");
		Assert.Equal(10, Game.Int("totalChalk"));
		Assert.Equal(1, Game.Int("AnimalsBought"));
		Assert.Contains("MAIN_MENU/Chalk: 10", Game.Texts());
		Assert.Equal("opened", Sprite(Journey.mainBtnLevel[1]));
		Assert.True(Journey.mainBtnLevel[1].transform.Find("letterImg").gameObject.activeSelf);
		Assert.False(Game.Active("JourneyLevels"));
		Game.Do("call JourneyMenuScript OnClickLevels 2");
		Assert.True(Game.Active("NoCoinsPopUp"));
		Assert.Equal(10, Game.Int("totalChalk"));
		Assert.Equal(0, Game.Int("SportsBought"));
		Assert.Equal("locked1", Sprite(Journey.mainBtnLevel[2]));
		Game.Do("call PopUpsScript HideNoCoinsForLevelPopUp");
		Assert.False(Game.Active("NoCoinsPopUp"));
	}

	// An open box lists its levels with their best times, modes and beakers; close and back.
	[Fact]
	public void OpenBoxListsItsLevels() {
		Game.Launch();
		Relaunch(("AnimalsBought", 1), ("BTJourneyAnimals1", 125), ("BTJourneyAnimals9", 754), ("BeakerAnimals1", 4), ("BeakerAnimals9", 10));
		Game.Do("call JourneyMenuScript OnClickLevels 1");
		Assert.True(Game.Active("JourneyLevels"));
		Assert.Equal("Animals", PlayerPrefs.GetString("category"));
		// The first box's name is not the list's title.
		Assert.DoesNotContain(": beginning", Game.Texts().Split('\n').Where(l => l.Contains("JourneyLevels/")));
		GameObject[] levels = Journey.btnLevel;
		Assert.Equal(10, levels.Count(b => b.activeSelf));
		Assert.Equal(Enumerable.Range(1, 10).Select(i => "Level " + i), levels.Take(10).Select(b => Game.Text(b.transform.Find("levelText").gameObject)));
		Assert.Equal(new[] { "best time 00:00", "best time 02:05", "best time 12:34" }, new[] { 0, 1, 9 }.Select(i => Game.Text(levels[i].transform.Find("bestTime").gameObject)));
		// Animals: normal blitz shuffle blitz shuffle normal normal shuffle shuffle normal.
		Assert.Equal(new[] { 0, 1, 2, 1, 2, 0, 0, 2, 2, 0 }.Select(m => "gameMode" + m), levels.Take(10).Select(b => Sprite(b, "gameMode")));
		Assert.Equal(new[] { "beaker0", "beaker3", "beaker6" }, new[] { 0, 1, 9 }.Select(i => Sprite(levels[i], "beaker")));
		Game.Do("call JourneyMenuScript OnCloseLevels");
		Assert.False(Game.Active("JourneyLevels"));
		Assert.True(Game.Active("CategoryPanel"));
		Game.Do("call JourneyMenuScript ShowCalendar", "call JourneyMenuScript BackToCategories");
		Assert.False(Game.Active("CalendarPanel"));
		Assert.True(Game.Active("CategoryPanel"));
		// Back from the calendar, a level is a journey level again.
		Assert.Equal("journey", PlayerPrefs.GetString("kindGame"));
	}

	// Each box's letter sprite follows its finished levels (bands of 10, 15 and 20 levels).
	[Fact]
	public void LetterSpritesFollowFinishedLevels() {
		Game.Launch();
		Relaunch(("BeginningLevelFinished", 4), ("AnimalsLevelFinished", 9), ("SportsLevelFinished", 10), ("TheOneLevelFinished", 2),
			("LanguagesLevelFinished", 13), ("MixLevelFinished", 15), ("FruitsLevelFinished", 1), ("HouseLevelFinished", 16),
			("NumbersLevelFinished", 0), ("TreesLevelFinished", 19), ("CountriesLevelFinished", 20));
		Assert.Equal(new[] { "W6", "O5", "R6", "D1", "dash5", "R2_6", "O2_1", "C4", "K0", "E5", "R3_6" }, Journey.mainBtnLevel.Select(b => Sprite(b, "letterImg")));
	}

	// The boxes pulse one after another, one a second.
	[Fact]
	public void BoxesPulse() {
		Game.Launch();
		Animator[] boxes = Journey.mainBtnLevel.Select(b => b.GetComponent<Animator>()).ToArray();
		Assert.All(boxes, a => Assert.Null(a.state));
		Game.Do("wait 2.5");
		Assert.Equal(2, boxes.Count(a => a.state == "JourneyBtnAnim"));
		Game.Do("wait 10");
		Assert.All(boxes, a => Assert.Equal("JourneyBtnAnim", a.state));
	}
}
