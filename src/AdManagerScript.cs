using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the banner and the rewarded videos. A finished video rewards by the kind it was asked
/// for: "coins", "leaderboard" (a run at once) or "revive"; a skipped or failed one gives nothing.
/// </summary>
public class AdManagerScript : MonoBehaviour {

	public string gameId;
	public string rewardedVideoId = "rewardedVideo";
	public string bannerId = "banner";
	public bool testMode;

	public void initializeAds() {
		if (!Advertisement.isInitialized) {
			Advertisement.Initialize (gameId, testMode);
		}
	}

	public void showBanner() {
		Advertisement.Banner.Show (bannerId);
	}

	public void hideBanner() {
		Advertisement.Banner.Hide ();
	}

	public void loadVideoAd() {
		if (Advertisement.IsReady (rewardedVideoId)) {
			GameObject.Find ("MainMenuScript").GetComponent<MainMenuScript> ().showVideoBtns ();
		} else {
			GameObject.Find ("MainMenuScript").GetComponent<MainMenuScript> ().hideVideoBtns ();
		}
	}

	public void OnShowRewardAds(string kind) {
		ShowOptions options = new ShowOptions ();
		options.resultCallback = (ShowResult result) => HandleShowResult (result, kind);
		Advertisement.Show (rewardedVideoId, options);
	}

	void HandleShowResult(ShowResult result, string kind) {
		if (result != ShowResult.Finished) {
			return;
		}
		if (kind == "coins") {
			GameObject.Find ("MainMenuScript").GetComponent<MainMenuScript> ().updateCoins ();
		} else if (kind == "leaderboard") {
			// The video skips the wait: the run starts as checkInternetLeaderboard starts it.
			GameObject.Find ("MainMenuController").GetComponent<MainMenuBtns> ().Play (0);
			PlayerPrefs.SetInt ("PressLeaderboard", 1);
			GameObject.Find ("TimerLeaderboard").GetComponent<TimerLeaderboard> ().StartTimer ();
		} else if (kind == "revive") {
			GameObject.Find ("GamePlayController").GetComponent<GamePlayController> ().reviveGame ();
		}
	}
}
