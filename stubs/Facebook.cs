// Plain stand-in for the Facebook SDK (Facebook.Unity), written for this project from what
// FacebookScript.cs calls; not the vendor's code. Nothing reaches Facebook: log-in always succeeds
// with a fixed user, and ShareLink prints the link, title and text and answers with a post id.
using System;
using System.Collections.Generic;

namespace Facebook.Unity {

	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public interface IResult {
		bool Cancelled { get; }
		string Error { get; }
		string RawResult { get; }
	}

	public interface ILoginResult : IResult { }

	public interface IShareResult : IResult {
		string PostId { get; }
	}

	class Result : ILoginResult, IShareResult {
		public bool Cancelled { get; set; }
		public string Error { get; set; }
		public string RawResult { get; set; }
		public string PostId { get; set; }
	}

	public class AccessToken {
		public static AccessToken CurrentAccessToken;
		public string UserId;
	}

	public static class FB {
		public static bool IsInitialized;
		public static bool IsLoggedIn;
		static int posts;

		public static void Init(){
			Console.WriteLine("FB: initialised");
			IsInitialized = true;
		}

		public static void ActivateApp(){
			Console.WriteLine("FB: app activated");
		}

		public static void LogInWithPublishPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback){
			IsLoggedIn = true;
			AccessToken.CurrentAccessToken = new AccessToken { UserId = "user1" };
			Console.WriteLine("FB: logged in as user1");
			if(callback != null) callback(new Result { RawResult = "{}" });
		}

		public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, FacebookDelegate<IShareResult> callback){
			Console.WriteLine("ShareLink: " + contentURL + " | " + contentTitle + " | " + contentDescription);
			posts++;
			if(callback != null) callback(new Result { PostId = "post" + posts, RawResult = "{}" });
		}
	}
}
