using UnityEngine;

public class SplashScreen : MonoBehaviour {

	// The splash shows for 3 seconds; MainMenuScript skips it on later starts.
	void Start() {
		Invoke ("hideSplash", 3);
	}

	void hideSplash() {
		PlayerPrefs.SetInt ("splashScreenDone", 1);
		gameObject.SetActive (false);
	}
}
