using UnityEngine;
 
public class StartAppBackPlugin : MonoBehaviour
{

    // Use this for initialization
    void Start ()
        {
        //A cached interstitial ad is shown  at the beginning of every Activity.
        StartApp.StartAppWrapper.loadAd ();
        }
 
    // Update is called once per frame
    void Update ()
        {
        // The app quits only when Escape is released and onBackPressed returns false. The name
        // passed must be this GameObject's, because the plugin reports back to it by name.
        if (Input.GetKeyUp (KeyCode.Escape) && !StartApp.StartAppWrapper.onBackPressed (gameObject.name)) {
            //onBackPressed(targetObject) method reports to your GameObject with the "targetObject" name once a back button has been pressed. If there are both cached HTML and Video ads available, the back button will show a non-skippable video ad.
            exit ();
            }
        }
 
    private void exit ()
        {
        Application.Quit ();
        }
}
