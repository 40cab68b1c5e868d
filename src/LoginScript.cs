using UnityEngine;

/// <summary>
/// Signs in to the phone's game service, reports the achievements (one id per certificate, in
/// PopUpScript.showCertificates order) and the leaderboard runs' scores, and shows the ranking.
/// </summary>
public class LoginScript : MonoBehaviour {

	public string leaderboardId;
	public string[] achievements = new string[30];

	void Start() {
		Social.localUser.Authenticate ((bool success) => {
			if (success) {
				GameObject.Find ("MainMenuScript").GetComponent<MainMenuScript> ().hideGooglePlayLogin ();
			} else {
				GameObject.Find ("MainMenuScript").GetComponent<MainMenuScript> ().showGooglePlayLogin ();
			}
		});
	}

	public void OnUnlockedFpGCAchiement(int n) {
		Social.ReportProgress (achievements [n], 100, (bool success) => {});
	}

	public void OnShowLeaderBoard() {
		if (Social.localUser.authenticated) {
			Social.ShowLeaderboardUI ();
		} else {
			Social.localUser.Authenticate ((bool success) => {
				if (success) {
					Social.ShowLeaderboardUI ();
				}
			});
		}
	}

	public void OnReportScore(int score) {
		Social.ReportScore (score, leaderboardId, (bool success) => {});
	}
}
