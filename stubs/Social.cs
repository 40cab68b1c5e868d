// Plain stand-in for Unity's Social API (sign-in, achievements, leaderboards of the phone's game
// service), written for this project; not the vendor's code. Sign-in always succeeds; reports and
// the leaderboard view are printed and kept in Social.reported instead of being sent.
using System;
using System.Collections.Generic;

namespace UnityEngine.SocialPlatforms {

	public class LocalUser {
		public bool authenticated;

		public void Authenticate(Action<bool> callback){
			authenticated = true;
			UnityEngine.Social.Record("Authenticate");
			callback(true);
		}
	}
}

namespace UnityEngine {

	public static class Social {
		public static SocialPlatforms.LocalUser localUser = new SocialPlatforms.LocalUser();
		public static List<string> reported = new List<string>();

		internal static void Record(string line){
			Console.WriteLine("Social: " + line);
			reported.Add(line);
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback){
			Record("ReportProgress " + achievementID + " " + progress);
			callback(true);
		}

		public static void ReportScore(long score, string board, Action<bool> callback){
			Record("ReportScore " + score + " " + board);
			callback(true);
		}

		public static void ShowLeaderboardUI(){
			Record("ShowLeaderboardUI");
		}
	}
}
