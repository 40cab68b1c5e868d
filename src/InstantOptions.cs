using UnityEngine;

/// <summary>
/// The instant tab's option buttons: each stores the choice that MainMenuBtns.setupInstantGame
/// reads for Play(0). Size, words and difficulty 0 to 4; type 0 normal, 1 blitz, 2 shuffle, 3 rush.
/// </summary>
public class InstantOptions : MonoBehaviour {

	public void setSize(int size) {
		PlayerPrefs.SetInt ("size", size);
	}

	public void setWords(int words) {
		PlayerPrefs.SetInt ("words", words);
	}

	public void setDifficulty(int difficulty) {
		PlayerPrefs.SetInt ("difficulty", difficulty);
	}

	public void setType(int type) {
		PlayerPrefs.SetInt ("type", type);
	}
}
