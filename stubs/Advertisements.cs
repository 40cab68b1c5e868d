// Plain stand-in for Unity's ads service (UnityEngine.Advertisements), written for this project;
// not the vendor's code. No ad is fetched: Show prints the placement and reports Finished at once
// (Failed when not ready), and the banner only keeps whether it is shown. A test may set videoReady.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static bool isInitialized;
		public static bool videoReady = true;

		public static void Initialize(string gameId, bool testMode){
			Console.WriteLine("Ads: initialised " + gameId + (testMode ? " (test mode)" : ""));
			isInitialized = true;
		}

		public static bool IsReady(string placementId){
			return isInitialized && videoReady;
		}

		public static void Show(string placementId, ShowOptions options){
			if(!IsReady(placementId)){
				Console.WriteLine("Ads: " + placementId + " not ready");
				if(options != null && options.resultCallback != null) options.resultCallback(ShowResult.Failed);
				return;
			}
			Console.WriteLine("Ads: showing " + placementId);
			if(options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
		}

		public static class Banner {
			public static bool shown;

			public static void Show(string placementId){
				Console.WriteLine("Ads: banner " + placementId + " shown");
				shown = true;
			}

			public static void Hide(){
				Console.WriteLine("Ads: banner hidden");
				shown = false;
			}
		}
	}
}
