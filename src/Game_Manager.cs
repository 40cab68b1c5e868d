/*
 * Awake makes this the static instance; currentLvl holds a level.
 */
using UnityEngine;

public class Game_Manager : MonoBehaviour {

	public static Game_Manager instance;
	public int currentLvl;

	void Awake() {
		instance = this;
	}
}
