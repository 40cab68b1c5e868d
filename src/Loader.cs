/*
 * Picks a word-list text asset from Resources using three PlayerPrefs strings (kindGame, language,
 * category), lowercases its text and turns it into a static list of trimmed, non-empty lines.
 * Start does the selection and the first load. callStart reloads from whatever asset is in file
 * without reading PlayerPrefs again. The list is static, so every Loader instance shares it, and
 * each load replaces it with a new list. GetDictionary returns that shared list itself, so callers
 * see the same object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Loader : MonoBehaviour {

	/// <summary>
	/// Holds the whole asset text, already lowercased; LoadDictionary reads it, so it must be set
	/// before that call.
	/// </summary>
	private string words;
	/// <summary>
	/// Each load assigns a new list, so code holding a reference from an earlier load keeps the old
	/// words.
	/// </summary>
	public static List<string> dictionary;

	public TextAsset file;

	/// <summary>
	/// Only LoadDictionary sets this, and nothing here sets it back to false, so it stays true
	/// across later reloads.
	/// </summary>
	public bool loaded = false;

	/// <summary>
	/// Read from a file.
	/// </summary>
	private void Start()
	{

		// Comparisons are exact and case-sensitive. If no branch matches, file keeps its earlier
		// value, such as an Inspector assignment. If it is null, or Resources.Load finds no
		// TextAsset, file.text below throws.
		if (PlayerPrefs.GetString ("kindGame") == "journey") {
			if (PlayerPrefs.GetString ("language") == "english") {
				// Beginning and Mix both load Mix, and TheOne and Numbers both load Numbers.
				if (PlayerPrefs.GetString ("category") == "Beginning")
					file = Resources.Load ("Mix") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Animals")
					file = Resources.Load ("Animals") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Sports")
					file = Resources.Load ("Sports") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "TheOne")
					file = Resources.Load ("Numbers") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Languages")
					file = Resources.Load ("Languages") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Mix")
					file = Resources.Load ("Mix") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Fruits")
					file = Resources.Load ("Fruits") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "House")
					file = Resources.Load ("House") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Numbers")
					file = Resources.Load ("Numbers") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Trees")
					file = Resources.Load ("Trees") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Countries")
					file = Resources.Load ("Countries") as TextAsset;
			} else if (PlayerPrefs.GetString ("language") == "spanish") {
				// Same categories with a "Spanish-" prefix, except TheOne and Numbers, which load
				// the unprefixed Numbers asset.
				if (PlayerPrefs.GetString ("category") == "Beginning")
					file = Resources.Load ("Spanish-Mix") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Animals")
					file = Resources.Load ("Spanish-Animals") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Sports")
					file = Resources.Load ("Spanish-Sports") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "TheOne")
					file = Resources.Load ("Numbers") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Languages")
					file = Resources.Load ("Spanish-Languages") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Mix")
					file = Resources.Load ("Spanish-Mix") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Fruits")
					file = Resources.Load ("Spanish-Fruits") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "House")
					file = Resources.Load ("Spanish-House") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Numbers")
					file = Resources.Load ("Numbers") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Trees")
					file = Resources.Load ("Spanish-Trees") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Countries")
					file = Resources.Load ("Spanish-Countries") as TextAsset;
			} else if (PlayerPrefs.GetString ("language") == "portuguese") {
				// Same pattern with a "Portuguese-" prefix; TheOne and Numbers again load the
				// unprefixed Numbers asset.
				if (PlayerPrefs.GetString ("category") == "Beginning")
					file = Resources.Load ("Portuguese-Mix") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Animals")
					file = Resources.Load ("Portuguese-Animals") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Sports")
					file = Resources.Load ("Portuguese-Sports") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "TheOne")
					file = Resources.Load ("Numbers") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Languages")
					file = Resources.Load ("Portuguese-Languages") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Mix")
					file = Resources.Load ("Portuguese-Mix") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Fruits")
					file = Resources.Load ("Portuguese-Fruits") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "House")
					file = Resources.Load ("Portuguese-House") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Numbers")
					file = Resources.Load ("Numbers") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Trees")
					file = Resources.Load ("Portuguese-Trees") as TextAsset;
				else if (PlayerPrefs.GetString ("category") == "Countries")
					file = Resources.Load ("Portuguese-Countries") as TextAsset;
			}
		} else if (PlayerPrefs.GetString ("kindGame") == "instant") {
			// Instant mode ignores category and uses the language's Mix list; leaderboard mode
			// below uses Mix whatever the language.
			if (PlayerPrefs.GetString ("language") == "english")
				file = Resources.Load ("Mix") as TextAsset;
			else if (PlayerPrefs.GetString ("language") == "spanish")
				file = Resources.Load ("Spanish-Mix") as TextAsset;
			else if (PlayerPrefs.GetString ("language") == "portuguese")
				file = Resources.Load ("Portuguese-Mix") as TextAsset;
		} else if (PlayerPrefs.GetString ("kindGame") == "leaderboard")
			file = Resources.Load ("Mix") as TextAsset;


		// A new list instead of appending, so a reload does not pile words onto the previous set.
		dictionary = new List<string>();
		words = file.text.ToLower();

		LoadDictionary ();
	}

	/// <summary>
	/// Needs file to be non-null already, either from Start or assigned from outside before
	/// calling.
	/// </summary>
	public void callStart()
	{
		dictionary = new List<string>();
		words = file.text.ToLower();

		LoadDictionary ();
	}

	/// <summary>
	/// Load words to a list
	/// </summary>
	public void LoadDictionary()
	{
		// Splits on '\n' only; with "\r\n" line endings the '\r' stays in each piece until Trim
		// removes it. A trailing newline yields one last empty string, which is skipped.
		foreach (string word in words.Split("\n"[0]))
		{
			// For example, "Cat\r\n\n  dog" lowercases to "cat\r\n\n  dog" and splits into
			// "cat\r", "" and "  dog", which adds "cat" and "dog". Duplicate lines are all kept.
			if (word.Trim () != string.Empty)
				dictionary.Add(word.Trim().ToLower());
		}
		// Set only after the loop, so code polling the flag sees a fully built list.
		loaded = true;
	}

	/// <summary>
	/// Gets a copy of the dictionary
	/// </summary>
	/// <returns>List of words from dictionary</returns>
	public List<string> GetDictionary(){ return dictionary; }
}
