// Plain stand-in for the StartApp ads plugin (StartApp.StartAppWrapper), written for this project
// from what StartAppBackPlugin.cs calls; not the vendor's code. No ad is fetched: loadAd keeps one
// "cached" ad, and the back key shows (prints) it once; with none cached it answers false.
using System;

namespace StartApp {

	public static class StartAppWrapper {
		static bool cached;

		public static void loadAd(){
			Console.WriteLine("StartApp: ad cached");
			cached = true;
		}

		public static bool onBackPressed(string gameObjectName){
			if(!cached) return false;
			Console.WriteLine("StartApp: ad shown on back key (" + gameObjectName + ")");
			cached = false;
			return true;
		}
	}
}
