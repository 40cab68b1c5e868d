/*
 * Plain data component, set in the inspector: a game name, level count, amount, and lists of game
 * modes and grid setups.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Facebook.Unity;

public class buttonParams : MonoBehaviour
{
	public string gameName;
	public int numLevels;
	public int amount;
	public string[] gameMode;
	public string[] gridSetup;
}
