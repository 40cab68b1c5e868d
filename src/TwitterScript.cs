using UnityEngine;

public class TwitterScript : MonoBehaviour {


		private const string Twitter_Address = "https://twitter.com/intent/tweet";
		private const string Twitter_Language = "en";
		
		public string Twitter_NameParameter = string.Empty;
		
		public string Twitter_Discription = string.Empty;
		
		public string App_Store_Link_IOS;
		public string App_Store_Link_Android;

		/// <summary>
		/// Award titles for OnShare_Award; the 33 entries accept numAward 0 to 32, and other values
		/// throw IndexOutOfRangeException.
		/// </summary>
		private string[] kindAwards = new string[]{"Word Rocker Detective I","Word Rocker Detective II","Word Rocker Detective III","Word Rocker Detective IV","Word Rocker Detective V","Word Rocker Master I","Word Rocker Master II","Word Rocker Master III","Word Rocker Master IV","Word Rocker Master V","Letter Lover I","Letter Lover II","Letter Lover III","Speedy chalk in normal", "Speedy chalk in blitz","Speedy chalk in shuffle", "Speedy chalk in rush", "Box Explorer I", "Box Explorer II", "Box Explorer III", "Non-Stop Word Rocker I","Non-Stop Word Rocker II","Non-Stop Word Rocker III","Non-Stop Word Rocker IV","Non-Stop Word Rocker V", "Hint discoverer","Shuffle Discoverer", "Stop Discoverer", "Word Rocker Helper I", "Word Rocker Helper II", "Word Rocker Helper III", "Word Rocker Helper IV", "Word Rocker Helper V"};

		/// <summary>
		/// Indexed by the saved "GetLetter" value, which must be 0 to 10.
		/// </summary>
		private string[] letters = new string[11]{"W","O","R","D","-","R","O","C","K","E","R"};
		
		public void OnShare_Btn()
		{
			// Name and description go on their own lines, then the Android and iOS links separated
			// by a space.
			Application.OpenURL(Twitter_Address +
					"?text=" + WWW.EscapeURL(Twitter_NameParameter + "\n" + Twitter_Discription + "\n" + App_Store_Link_Android + " " + App_Store_Link_IOS));
			
			
		}
		
		public void OnShare_Score()
		{
			// A "journey" game names the level and pack: currentLevel is shown plus one, so a
			// saved 0 reads as level 1, and the category is lowercased. Other kinds share only the
			// time, and both include just the Android link.
			if(PlayerPrefs.GetString("kindGame").Equals("journey")){
				Application.OpenURL(Twitter_Address +
					"?text=" + WWW.EscapeURL("Level complete in #wordRocker! I have finished the level " + (PlayerPrefs.GetInt("currentLevel")+1) + " of the pack " + PlayerPrefs.GetString("category").ToLower()+" in "+ PlayerPrefs.GetString("gameTime") + ". Are you as good as me? " + App_Store_Link_Android ));
			}else{
				Application.OpenURL(Twitter_Address +
					"?text=" + WWW.EscapeURL("Level complete in #wordRocker! I have finished a quick level in "+ PlayerPrefs.GetString("gameTime") + ". Are you as good as me? " + App_Store_Link_Android ));
			}
			Debug.Log("twitter share score");
			
		}
		public void OnShare_Award(int numAward)
		{
			Application.OpenURL(Twitter_Address +
				"?text=" + WWW.EscapeURL("Level complete in #wordRocker! I have won the award " + kindAwards[numAward] + ". Do you have it? " + App_Store_Link_Android ));
			
			Debug.Log("twitter share award");
		}

		public void OnShare_LetterUnlocked()
		{
			Application.OpenURL(Twitter_Address +
			                    "?text=" + WWW.EscapeURL("Letter unlocked in #wordRocker! I have completed the letter " + letters[PlayerPrefs.GetInt("GetLetter")] + ". Have you got it yet? "  + App_Store_Link_Android));
			
			Debug.Log("twitter share letterunlocked");
		}

}
