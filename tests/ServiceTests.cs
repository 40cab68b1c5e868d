/*
 * Each test drives the game through Game.Do command strings and then checks PlayerPrefs values,
 * active scene objects, label texts, the reports collected in Social.reported, and the text that
 * Game.Do returns. The static constructor runs before any test and starts a local HTTP listener
 * for the leaderboard's connectivity probe. The static down flag is shared between the tests and
 * that listener thread. Tests that change a global flag, such as Advertisement.videoReady or
 * UnityPurchasing.testPays, set it back before they return, so later tests start from the same
 * state.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The services through the scene: rewarded videos, sign-in and achievements, the
/// splash, the instant options, the leaderboard run, the shop, sharing and links, and the exit.
/// </summary>
public class ServiceTests {

	// The leaderboard's connectivity probe goes through http_proxy, which the process reads once:
	// a server on this machine answers 200 OK, or closes without an answer while down. It serves
	// a bounded number of requests and ends with the process.
	static bool down;

	static ServiceTests() {
		TcpListener server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
		new Thread(() => {
			// Accepts 50 connections and then stops the listener, so any probe after the fiftieth
			// finds nothing listening.
			for (int n = 0; n < 50; n++)
				using (TcpClient client = server.AcceptTcpClient()) {
					// Limits how long each ReadLine below waits for a header line, to 5000 ms.
					client.ReceiveTimeout = 5000;
					NetworkStream stream = client.GetStream();
					StreamReader request = new StreamReader(stream);
					// Reads and discards header lines until the blank line that ends them, or
					// until the stream ends and ReadLine returns null; any request body is
					// ignored.
					while (request.ReadLine() is string line && line != "") { }
					// down is read separately for each request, so a test that sets it around a
					// single command affects only the probes made during that command. While down,
					// the socket is closed without an answer when the using block ends.
					if (!down) {
						// Content-Length 0 with Connection: close makes this a complete response
						// with no body, and the socket closes right after it.
						byte[] answer = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
						stream.Write(answer, 0, answer.Length);
					}
				}
			server.Stop();
		}) { IsBackground = true }.Start();
	}

	static string Label(string name) {
		return Game.Text(GameObject.Find(name));
	}

	// Beginning level 1 (normal, 6x6, four words) played to its end in a few seconds.
	static void FinishFirstLevel() {
		// Opens the first box, plays level 0, lets it load, and then calls FindAll; callers expect
		// the level-end results after this returns.
		Game.Launch();
		Game.Do("call JourneyMenuScript OnClickLevels 0", "call MainMenuController Play 0", "wait 1");
		Game.FindAll();
	}

	// AdManagerScript, LoginScript, the splash, the instant options.

	[Fact]
	public void FinishedCoinsVideoAdds20AndAFailedOneNothing() {
		Game.Launch();
		// The shop is opened first so that the Coins label exists; one finished coins video gives
		// 20.
		Game.Do("call MainMenuScript shopFunction", "call MainMenuScript loadRewardsVideo coins");
		Assert.Equal(20, Game.Int("totalCoins"));
		Assert.Equal("20", Label("Coins"));
		// With the video not ready, a second request leaves the total at 20; the flag is set back
		// to true at once for the other tests.
		Advertisement.videoReady = false;
		Game.Do("call MainMenuScript loadRewardsVideo coins");
		Advertisement.videoReady = true;
		Assert.Equal(20, Game.Int("totalCoins"));
	}

	[Fact]
	public void VideoButtonsFollowReadiness() {
		Game.Launch();
		Advertisement.videoReady = false;
		// loadVideoAd is called again after each change of readiness, and the button's
		// interactable state follows the flag as it was at that call.
		Game.Do("call MainMenuScript shopFunction", "call AdHandle loadVideoAd");
		Assert.False(Game.Get<Button>("ShopVideo").interactable);
		Advertisement.videoReady = true;
		Game.Do("call AdHandle loadVideoAd");
		Assert.True(Game.Get<Button>("ShopVideo").interactable);
	}

	[Fact]
	public void BannerShowsWithTheFirstTutorialAndATabHidesIt() {
		Game.Launch();
		Assert.True(Advertisement.Banner.shown);
		Game.Do("call MainMenuScript awardsFunction");
		Assert.False(Advertisement.Banner.shown);
		// A later start that is not fresh keeps the banner hidden once a tab has hidden it.
		Game.Launch(fresh: false);
		Assert.False(Advertisement.Banner.shown);
	}

	[Fact]
	public void ShownCertificateReportsItsAchievement() {
		// Found in well under a minute: the speedy award of normal mode, certificate 13.
		FinishFirstLevel();
		Assert.True(Game.Active("CertificatePopUp(Clone)"));
		// ReportProgress with 100 reports the achievement as fully complete.
		Assert.Contains("ReportProgress achievement_13 100", Social.reported);
	}

	[Fact]
	public void SplashHidesAfterThreeSecondsAndASecondStartSkipsIt() {
		Game.Launch();
		// The splash is still active at 2.8 s and gone at 3.1 s, so it hides between those two
		// times.
		Game.Do("wait 2.8");
		Assert.True(Game.Active("SplashScreen"));
		Game.Do("wait 0.3");
		Assert.False(Game.Active("SplashScreen"));
		Game.Launch(fresh: false);
		Assert.False(Game.Active("SplashScreen"));
	}

	[Fact]
	public void ChosenInstantOptionsGivePlayTheirGridWordsAndMode() {
		Game.Launch();
		Game.Do("call MainMenuScript instantFunction", "call InstantGroup setSize 2", "call InstantGroup setWords 3",
			"call InstantGroup setDifficulty 1", "call InstantGroup setType 1", "call MainMenuController Play 0", "wait 1.5");
		// Size option 2 gives a side of 8 + 2 * 2 = 12, the same formula that RandomInstantRound
		// checks.
		Assert.Equal(12, Game.Rows().Length);
		Assert.All(Game.Rows(), r => Assert.Equal(12, r.Split(' ').Length));
		Assert.Equal(13, Game.WordsLeft().Length);
		// Blitz: the clock counts down from 5 minutes.
		Assert.Equal("05:00", Label("Clock"));
	}

	// The leaderboard run.

	[Fact]
	public void LeaderboardRunsOncePerTenMinutesAndReportsItsScore() {
		Game.Launch();
		Game.Do("call JourneyMenuScript ShowCalendar", "call MainMenuScript goCheck 0", "wait 1");
		Assert.True(Game.Active("GAME_PLAY"));
		Assert.Equal(new[] { 6, 6, 6, 6, 6, 6 }, Game.Rows().Select(r => r.Split(' ').Length));
		Assert.Single(Game.WordsLeft());
		Game.FindAll();
		// 30 seconds, 10 more for the word: the run ends, reports and goes back to the calendar.
		Game.Do("wait 45");
		Assert.Contains("ReportScore 1 leaderboard_infinite", Social.reported);
		Assert.False(Game.Active("GAME_PLAY"));
		// Straight after the run, the lock counts down from ten minutes, so the label reads 09:…;
		// entering is refused until the wait of 600 s has passed.
		Assert.StartsWith("available in 09:", Label("LeaderboardClock"));
		Game.Do("call MainMenuScript goCheck 0", "wait 1");
		Assert.False(Game.Active("GAME_PLAY"));
		Game.Do("wait 600");
		Assert.Equal("play now and improve your ranking", Label("LeaderboardClock"));
		Game.Do("call MainMenuScript goCheck 0", "wait 1");
		Assert.True(Game.Active("GAME_PLAY"));
		Game.Do("call MainMenuScript showLeaderboard");
		Assert.Equal("ShowLeaderboardUI", Social.reported.Last());
		// Closed during the countdown, the next start opens the calendar and the
		// free run is not locked.
		Game.Do("call GamePlayController OnQuit", "wait 1");
		Game.Launch(fresh: false);
		Assert.True(Game.Active("CalendarPanel"));
		Game.Do("wait 1.5", "call MainMenuScript goCheck 0", "wait 1");
		Assert.True(Game.Active("GAME_PLAY"));
	}

	[Fact]
	public void LeaderboardNowForAVideoOrFiveCoinsAndNothingWithoutAnswer() {
		Game.Launch();
		// down is true only while this command runs, so the probe gets no answer, the free run
		// does not start, and hasEnteredLeaderboard stays 0.
		down = true;
		Game.Do("call JourneyMenuScript ShowCalendar", "call MainMenuScript goCheck 0", "wait 1");
		down = false;
		Assert.False(Game.Active("GAME_PLAY"));
		Assert.Equal(0, Game.Int("hasEnteredLeaderboard"));
		Game.Do("call MainMenuScript goCheck 2", "wait 1");
		Assert.True(Game.Active("NoCoinsPopUp"));
		Assert.False(Game.Active("GAME_PLAY"));
		Game.Do("call PopUpsScript HideNoCoinsForLevelPopUp", "call MainMenuScript goCheck 1", "wait 1");
		Assert.True(Game.Active("GAME_PLAY"));
		Assert.Single(Game.WordsLeft());
		// The video gives 20 coins, and the paid entry with option 2 costs 5, which leaves 20 − 5
		// = 15.
		Game.Do("call GamePlayController OnQuit", "wait 1", "call MainMenuScript loadRewardsVideo coins", "call MainMenuScript goCheck 2", "wait 1");
		Assert.True(Game.Active("GAME_PLAY"));
		Assert.Equal(15, Game.Int("totalCoins"));
	}

	// The shop.

	[Fact]
	public void CoinPacksPayOnlyWhenTheStorePays() {
		Game.Launch();
		// Without testPays, buying a pack adds nothing.
		Game.Do("call MainMenuScript shopFunction", "call Purchaser BuyConsumable 3");
		Assert.Equal(0, Game.Int("totalCoins"));
		UnityPurchasing.testPays = true;
		try {
			int[] total = { 75, 250, 750, 3250 };
			for (int pack = 0; pack < 4; pack++) {
				Game.Do("call Purchaser BuyConsumable " + pack);
				Assert.Equal(total[pack], Game.Int("totalCoins"));
			}
			Assert.Equal("3250", Label("Coins"));
			// After a level and quit, the menu still shows them and a pack pays.
			Game.Do("call JourneyMenuScript OnClickLevels 0", "call MainMenuController Play 0", "wait 1", "call GamePlayController OnQuit", "wait 1");
			Assert.Equal("3250", Label("Coins"));
			Game.Do("call Purchaser BuyConsumable 0");
			Assert.Equal("3325", Label("Coins"));
		} finally {
			// The flag is reset in finally, so a failed assertion does not leave purchases paying
			// for other tests.
			UnityPurchasing.testPays = false;
		}
	}

	// The free revive.

	[Fact]
	public void VideoRevivesATimedOutBlitzRound() {
		Game.Launch();
		Game.Do("call JourneyMenuScript OnClickLevels 0", "call MainMenuController Play 1", "wait 303");
		Assert.True(Game.Active("GameOverPopUp"));
		// The revive sets the clock to 30 s, and ten seconds later it shows 00:20, so the clock is
		// running again.
		Game.Do("call GamePlayController OnReviveVideo", "wait 2");
		Assert.False(Game.Active("GameOverPopUp"));
		Assert.Equal("00:30", Label("Clock"));
		Game.Do("wait 10");
		Assert.Equal("00:20", Label("Clock"));
	}

	// Sharing and links.

	[Fact]
	public void SharesScoreAwardAndLetterOnFacebookAndTwitter() {
		FinishFirstLevel();
		// Game.Do returns the output of all seven commands together; the Twitter text is
		// URL-encoded, with spaces as +, # as %23 and : as %3a.
		string shared = Game.Do("call FacebookScript LogIn", "call FacebookScript ShareScore", "click FacebookImg",
			"call FacebookScript ShareLetterUnlocked", "call TwitterScript OnShare_Score", "click TwitterImg", "call TwitterScript OnShare_LetterUnlocked");
		Assert.Contains("token.UserId", shared);
		Assert.Contains("I have finished the level 1 of the pack beginning in 00:0", shared);
		Assert.Contains("I have won the award Speedy chalk in normal.", shared);
		Assert.Contains("I have completed the letter W.", shared);
		Assert.Contains("OpenURL: https://twitter.com/intent/tweet?text=Level+complete+in+%23wordRocker!+I+have+finished+the+level+1+of+the+pack+beginning+in+00%3a0", shared);
		Assert.Contains("award+Speedy+chalk+in+normal.", shared);
		Assert.Contains("letter+W.", shared);
	}

	[Fact]
	public void LinksOpenTheirPages() {
		Game.Launch();
		MainMenuScript menu = Game.Get<MainMenuScript>("MainMenuScript");
		// The expected list follows the order of these calls; Substring(9) removes the "OpenURL: "
		// prefix, which is nine characters long.
		string opened = Game.Do("call MainMenuScript OnRateUs", "call MainMenuScript OnTwitter", "call MainMenuScript OnFacebook",
			"call MainMenuScript OnInstagram", "call MainMenuScript OnGoogle", "call MainMenuScript OnEmailUs");
		Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=" + menu.GplayAppBundleID, "https://twitter.com/Meldaren",
			"https://www.facebook.com/meldaren/", "https://www.instagram.com/meldaren/", "https://plus.google.com/communities/000000000000000000000",
			"mailto:" + menu.emailString + "?subject=Feedback%20for%20" + menu.titleApp.Replace(" ", "%20") + "%20Gplay&body=Your%20Message%3a" },
			opened.Split('\n').Where(l => l.StartsWith("OpenURL: ")).Select(l => l.Substring(9).Trim()));
	}

	// The exit.

	[Fact]
	public void BackKeyAsksShowsTheAdOnceAndYesOrASecondBackQuits() {
		Game.Launch();
		// The first back key only asks and shows the ad; quitting comes from quitGame, or after a
		// fresh launch from a second back key while the pop-up is open.
		string first = Game.Do("key escape");
		Assert.True(Game.Active("ExitPopUp"));
		Assert.Contains("StartApp: ad shown", first);
		Assert.False(Host.QuitRequested);
		Game.Do("call PopUpsScript quitGame");
		Assert.True(Host.QuitRequested);
		Game.Launch();
		Game.Do("key escape", "key escape");
		Assert.True(Host.QuitRequested);
	}
}
