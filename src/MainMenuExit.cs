using UnityEngine;

public class MainMenuExit : MonoBehaviour {

	// Update is called once per frame
	void Update () {

		// Escape asks for confirmation through a popup instead of exiting at once.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			GameObject.Find ("PopUpsScript").gameObject.GetComponent<PopUpScript>().showExitPopUp();
		} 
	}
}
