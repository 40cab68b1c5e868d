using Facebook.Unity;
using System;
using UnityEngine;

/// <summary>
/// Shares level results, awards and unlocked letters on Facebook; the SDK must finish Init before
/// login or sharing works.
/// </summary>
public class FacebookScript : MonoBehaviour
{
    public string App_Store_Link_IOS;
    public string App_Store_Link_Android;
    /// <summary>
    /// Indexed by the award a certificate shows, which PopUpScript passes to ShareAward; 33
    /// entries, valid indexes 0 to 32.
    /// </summary>
    private string[] kindAwards = { "Word Rocker Detective I", "Word Rocker Detective II", "Word Rocker Detective III", "Word Rocker Detective IV", "Word Rocker Detective V",
                  "Word Rocker Master I", "Word Rocker Master II", "Word Rocker Master III", "Word Rocker Master IV", "Word Rocker Master V", "Letter Lover I", "Letter Lover II", "Letter Lover III",
                  "Speedy chalk in normal", "Speedy chalk in blitz", "Speedy chalk in shuffle", "Speedy chalk in rush", "Box Explorer I", "Box Explorer II", "Box Explorer III", "Non-Stop Word Rocker I",
                  "Non-Stop Word Rocker II", "Non-Stop Word Rocker III", "Non-Stop Word Rocker IV", "Non-Stop Word Rocker V", "Hint discoverer", "Shuffle Discoverer", "Stop Discoverer",
                  "Word Rocker Helper I", "Word Rocker Helper II", "Word Rocker Helper III", "Word Rocker Helper IV", "Word Rocker Helper V"};

    /// <summary>
    /// Indexed by the PlayerPrefs key "GetLetter"; 11 entries, valid indexes 0 to 10, and the dash
    /// counts as a slot.
    /// </summary>
    private string[] letters = { "W", "O", "R", "D", "-", "R", "O", "C", "K", "E", "R" };

    /// <summary>
    /// Awake runs once per instance, so a second copy of this object only activates the app instead
    /// of initialising again.
    /// </summary>
    void Awake()
    {

        if (!FB.IsInitialized)
        {//if fb is not initializated
            FB.Init();//we init facebook sdk
        }
        else
        {
            FB.ActivateApp();//if is initialitzated we active it
        }
    }
    public void LogIn()
    {//this method we used to login in facebook and create the event 
        FacebookDelegate<ILoginResult> LoginDelegate = OnLogIn;
        // Only publish permissions are requested; the result comes back through OnLogIn.
        FB.LogInWithPublishPermissions(null, LoginDelegate);
    }
    private void OnLogIn(ILoginResult result)
    {//this method call after login in facebook
        if (FB.IsLoggedIn)
        {//if it's login 
            var token = AccessToken.CurrentAccessToken;//we get the currentAccessToken
            print("token.UserId");//we print a marker for test
        }
        else
        {//else canceled
            Debug.Log("Canceled Login");
        }
    }

    public void ShareScore()
    {
        // Any value other than "journey", including a missing key that reads as an empty string,
        // takes the quick-level text.
        if (PlayerPrefs.GetString("kindGame") == "journey")
        {
            FacebookDelegate<IShareResult> delegated = OnShare;
            // Level and pack come from PlayerPrefs, and a missing key reads as level 1 or an empty
            // string, which then shows in the post.
            FB.ShareLink(new System.Uri("https://play.google.com/store/apps/details?id=com.meldaren.wordrockergame"), "Word Rocker", "Level complete in #wordRocker! I have finished the level " + (PlayerPrefs.GetInt("currentLevel") + 1) + " of the pack " + PlayerPrefs.GetString("category").ToLower() + " in " + PlayerPrefs.GetString("gameTime") + ". Are you as good as me?", null, delegated);
        }
        else
        {
            FacebookDelegate<IShareResult> delegated = OnShare;
            FB.ShareLink(new System.Uri("https://play.google.com/store/apps/details?id=com.meldaren.wordrockergame"), "Word Rocker", "Level complete in #wordRocker! I have finished a quick level in " + PlayerPrefs.GetString("gameTime") + ". Are you as good as me?", null, delegated);
        }
    }

    public void ShareAward(int numAward)
    {
        FacebookDelegate<IShareResult> delegated = OnShare;
        // An index outside 0 to 32 throws before anything is shared.
        FB.ShareLink(new System.Uri("https://play.google.com/store/apps/details?id=com.meldaren.wordrockergame"), "Word Rocker", "Level complete in #wordRocker! I have won the award " + kindAwards[numAward] + ". Do you have it?", null, delegated);
    }

    public void ShareLetterUnlocked()
    {
        FacebookDelegate<IShareResult> delegated = OnShare;
        // An index outside 0 to 10 throws.
        FB.ShareLink(new System.Uri("https://play.google.com/store/apps/details?id=com.meldaren.wordrockergame"), "Word Rocker", "Letter unlocked in #wordRocker! I have completed the letter " + letters[PlayerPrefs.GetInt("GetLetter")] + ". Have you got it yet?", null, delegated);
    }

    public void OnShare(IShareResult result)
    {
        string myResult = string.Empty;
        // Cancelled and failed shares are handled in the same branch; on a cancel, Error may be
        // empty.
        if (result.Cancelled || !String.IsNullOrEmpty(result.Error))
        {
            Debug.Log("Facebook ShareLink error: " + result.Error);
        }
        else if (!String.IsNullOrEmpty(result.PostId))
        {
            Debug.Log("Facebook " + result.PostId);//post Id
            // Print post identifier of the shared content
        }
        else
        {
            myResult = result.RawResult.ToString();
            Debug.Log("Facebook " + myResult);
            // Share succeeded without postID
        }
    }
}
