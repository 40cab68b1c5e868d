/*
 * Manages the menu's pop-up panels: award certificates queued through PlayerPrefs, three
 * step-by-step tutorial sequences, one-time guides, mode help panels and the exit prompt.
 * showCertificates opens at most one pending certificate per call, marks its award flag as shown
 * and lowers the NumAward counter. That certificate's close button goes through
 * closeCertificatePopUp, which calls showCertificates again, so certificates chain one after
 * another until NumAward reaches 0; the next call then plays an end-of-level sound instead. After
 * Start, the tutorial methods only increase journeyStep, instantStep and gameStep, so each call
 * moves one panel forward. Click and certificate sounds go through the component on the scene
 * object named "MainMenuScript", so that object must be present whenever these methods run.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class PopUpScript : MonoBehaviour
{

    /// <summary>
    /// Parent for every cloned certificate; showCertificates attaches each new instance under this
    /// object's transform.
    /// </summary>
    public GameObject canvas;
    /// <summary>
    /// Panel hidden in Start and by HideNoCoinsForLevelPopUp; nothing in this class shows it.
    /// </summary>
    public GameObject NoCoinsForLevelPopUp;
    public GameObject certificatePopUp;
    /// <summary>
    /// Certificate sprites, indexed 0 to 29 in the order of the award blocks in showCertificates,
    /// so the array needs at least 30 entries. For example, WordRockerMaster1 uses certificates[5]
    /// and WordRockerHelper5 uses certificates[29].
    /// </summary>
    public Sprite[] certificates;
    /// <summary>
    /// Journey tutorial panels. Start hides all of them and shows entry 0 on the first launch;
    /// journeyInstructions then swaps entry n-1 for entry n on each call.
    /// </summary>
    public GameObject[] instructionsJourney;
    /// <summary>
    /// Instant-mode tutorial panels. Start hides all of them and instantInstructions reads only
    /// entries 0 and 1.
    /// </summary>
    public GameObject[] instructionsInstant;
    /// <summary>
    /// Game tutorial panels used by gameInstructions, entries 0 to 2. Unlike the two arrays above,
    /// Start does not change their active state, so they begin as the scene sets them.
    /// </summary>
    public GameObject[] instructionsGame;
    /// <summary>
    /// Help panels for the four play modes. Each has a show method with no sound and a hide method
    /// that plays a click first.
    /// </summary>
    public GameObject normalModePopup;
    public GameObject blitzModePopup;
    public GameObject shuffleModePopup;
    public GameObject rushModePopup;
    public GameObject beginningCompletePopUp;
    public GameObject exitPopUp;
    public GameObject exitYesBtn;
    public GameObject exitNoBtn;
    public GameObject leaderboardStartPopup;
    public GameObject calendarGuide;
    public GameObject missingGuide;
    // The current step in the journey, instant and game tutorial sequences.
    int journeyStep;
    int instantStep;
    int gameStep;
    /// <summary>
    /// Stops showCertificates from opening a second certificate while one is still on screen.
    /// </summary>
    bool certificateShown = false;
    /// <summary>
    /// Receives an unlock call after each certificate opens. The index it gets matches the
    /// certificate's sprite index (0 to 29), not its share number.
    /// </summary>
    public LoginScript achievementsSend;
    /// <summary>
    /// Unlike the other hide methods in this class, this one plays no click sound.
    /// </summary>
    public void HideNoCoinsForLevelPopUp()
    {
        NoCoinsForLevelPopUp.SetActive(false);
    }
    /// <summary>
    /// Sets up the starting panel state: the no-coins panel and every journey and instant tutorial
    /// panel are hidden first, so only the first-launch branch below can leave one visible.
    /// </summary>
    void Start()
    {
        NoCoinsForLevelPopUp.SetActive(false);
       
        // Each element must be assigned in the inspector; a null entry here throws before the
        // first-launch check runs.
        for (int i = 0; i < instructionsJourney.Length; i++)
        {
            instructionsJourney[i].SetActive(false);
        }
        for (int i = 0; i < instructionsInstant.Length; i++)
        {
            instructionsInstant[i].SetActive(false);
        }
        // PlayerPrefs.GetInt returns 0 for a missing key, so this branch runs on a fresh install.
        // The flag is written as 1 right away, so later launches skip the journey intro even if
        // the player never steps through it.
        if (PlayerPrefs.GetInt("firstEnteredGame") == 0)
        {
            journeyStep = 0;
            PlayerPrefs.SetInt("firstEnteredGame", 1);
            // journeyStep is 0 here, so this shows the first journey panel; journeyInstructions
            // continues the sequence from this index.
            instructionsJourney[journeyStep].SetActive(true);
            // FindObjectOfType returns the first active AdManagerScript it finds. One must exist
            // in the scene on first launch, or this line throws a NullReferenceException.
            FindObjectOfType<AdManagerScript>().showBanner();
        }
    }
    /// <summary>
    /// Opens the next pending award certificate, or plays an end-of-game sound when none are
    /// pending. An award is pending when its "&lt;name&gt;-Recognized" key is 1. The blocks below
    /// test the keys in a fixed order, and the first match sets certificateShown, so later matches
    /// wait for the next call. Example: NumAward is 2, and WordRockerDetective1 and NonStop3 are
    /// both 1. The first call shows Detective1 and leaves NumAward at 1. Closing it calls this
    /// method again, which shows NonStop3 and leaves NumAward at 0. Closing that one finds NumAward
    /// 0 and plays the level-end sound.
    /// </summary>
    public void showCertificates()
    {
        // NumAward is read as a count of certificates still to show. Any nonzero value, negative
        // included, takes the certificate path.
        if (PlayerPrefs.GetInt("NumAward") != 0)
        {
            // The block order sets priority: Detective 1–5, Master 1–5, LetterLover 1–3,
            // SpeedyPencil in four modes, NonStop 1–5, three Discoverer awards, then Helper 1–5.
            // The !certificateShown test stops a second block from opening a popup in the same
            // call.
            if (PlayerPrefs.GetInt("WordRockerDetective1-Recognized") == 1 && !certificateShown)
            {
                // Moving the key from 1 to 2 before building the popup makes sure this award never
                // matches again, even if later steps in the block fail.
                PlayerPrefs.SetInt("WordRockerDetective1-Recognized", 2);
                // Instantiate with only the prefab keeps the prefab's own position and rotation on
                // the clone.
                GameObject newCertificate = Instantiate(certificatePopUp);
                // The prefab must have children named KindCert (Image), CloseAwardBtn, FacebookImg
                // and TwitterImg (Buttons); a missing name makes the chained GetComponent call
                // throw.
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[0];
                // Passing false keeps the clone's local position, rotation and scale as they are,
                // so the prefab's layout carries over under the canvas instead of being
                // recalculated to hold its world placement.
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                // The share handlers look up the FacebookScript and TwitterScript objects by name
                // when the button is pressed, not when the certificate is built. Those objects
                // therefore only need to exist at click time. The number passed is the award's
                // share number; in the first 17 blocks it equals the sprite index.
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(0); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(0); });
                // Cleared only by closeCertificatePopUp, so no further certificate can open until
                // this instance's close button is pressed.
                certificateShown = true;
                // The achievement unlock runs after the popup is fully wired, using the same index
                // as the sprite.
                achievementsSend.OnUnlockedFpGCAchiement(0);
            }
            if (PlayerPrefs.GetInt("WordRockerDetective2-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("WordRockerDetective2-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[1];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(1); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(1); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(1);
            }
            if (PlayerPrefs.GetInt("WordRockerDetective3-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("WordRockerDetective3-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[2];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(2); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(2); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(2);
            }
            if (PlayerPrefs.GetInt("WordRockerDetective4-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("WordRockerDetective4-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[3];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(3); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(3); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(3);
            }
            if (PlayerPrefs.GetInt("WordRockerDetective5-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("WordRockerDetective5-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[4];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(4); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(4); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(4);
            }
            if (PlayerPrefs.GetInt("WordRockerMaster1-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("WordRockerMaster1-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[5];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(5); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(5); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(5);
            }
            if (PlayerPrefs.GetInt("WordRockerMaster2-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("WordRockerMaster2-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[6];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(6); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(6); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(6);
            }
            if (PlayerPrefs.GetInt("WordRockerMaster3-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("WordRockerMaster3-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[7];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(7); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(7); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(7);
            }
            if (PlayerPrefs.GetInt("WordRockerMaster4-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("WordRockerMaster4-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[8];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(8); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(8); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(8);
            }
            if (PlayerPrefs.GetInt("WordRockerMaster5-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("WordRockerMaster5-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[9];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(9); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(9); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(9);
            }
            if (PlayerPrefs.GetInt("LetterLover1-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("LetterLover1-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[10];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(10); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(10); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(10);
            }
            if (PlayerPrefs.GetInt("LetterLover2-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("LetterLover2-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[11];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(11); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(11); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(11);
            }
            if (PlayerPrefs.GetInt("LetterLover3-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("LetterLover3-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[12];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(12); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(12); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(12);
            }
            // The SpeedyPencil blocks cover one award per mode, in this order: Normal, Blitz,
            // Shuffle, Rush (sprites 13 to 16).
            if (PlayerPrefs.GetInt("SpeedyPencilInNormal-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("SpeedyPencilInNormal-Recognized", 2);
                // This block alone gives Instantiate the origin and identity rotation. With
                // SetParent(..., false) below, this certificate sits at the canvas's local origin,
                // while the other blocks keep the prefab's stored position.
                GameObject newCertificate = Instantiate(certificatePopUp, new Vector3(0, 0, 0), Quaternion.identity);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[13];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(13); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(13); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(13);
            }
            if (PlayerPrefs.GetInt("SpeedyPencilInBlitz-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("SpeedyPencilInBlitz-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[14];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(14); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(14); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(14);
            }
            if (PlayerPrefs.GetInt("SpeedyPencilInShuffle-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("SpeedyPencilInShuffle-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[15];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(15); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(15); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(15);
            }
            if (PlayerPrefs.GetInt("SpeedyPencilInRush-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("SpeedyPencilInRush-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[16];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(16); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(16); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(16);
            }
            // The NonStop, Discoverer and Helper blocks below use sprite and achievement indices
            // 17 to 29.
            if (PlayerPrefs.GetInt("NonStop1-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("NonStop1-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[17];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                // From this block onward the share number is the sprite index plus 3, while the
                // achievement index stays equal to the sprite index. Here that gives sprite 17,
                // share 20, achievement 17; the last block gives sprite 29, share 32, achievement
                // 29. Keep both numberings when adding or reordering awards.
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(20); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(20); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(17);
            }
            if (PlayerPrefs.GetInt("NonStop2-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("NonStop2-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[18];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(21); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(21); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(18);
            }
            if (PlayerPrefs.GetInt("NonStop3-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("NonStop3-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[19];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(22); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(22); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(19);
            }
            if (PlayerPrefs.GetInt("NonStop4-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("NonStop4-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[20];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(23); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(23); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(20);
            }
            if (PlayerPrefs.GetInt("NonStop5-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("NonStop5-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[21];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(24); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(24); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(21);
            }
            if (PlayerPrefs.GetInt("HintDiscoverer-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("HintDiscoverer-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[22];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(25); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(25); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(22);
            }
            if (PlayerPrefs.GetInt("ShuffleDiscoverer-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("ShuffleDiscoverer-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[23];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(26); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(26); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(23);
            }
            if (PlayerPrefs.GetInt("StopDiscoverer-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("StopDiscoverer-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[24];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(27); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(27); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(24);
            }
            if (PlayerPrefs.GetInt("WordRockerHelper1-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("WordRockerHelper1-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[25];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(28); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(28); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(25);
            }
            if (PlayerPrefs.GetInt("WordRockerHelper2-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("WordRockerHelper2-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[26];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(29); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(29); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(26);
            }
            if (PlayerPrefs.GetInt("WordRockerHelper3-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("WordRockerHelper3-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[27];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(30); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(30); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(27);
            }
            if (PlayerPrefs.GetInt("WordRockerHelper4-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("WordRockerHelper4-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[28];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(31); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(31); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(28);
            }
            if (PlayerPrefs.GetInt("WordRockerHelper5-Recognized") == 1 && !certificateShown)
            {
                PlayerPrefs.SetInt("WordRockerHelper5-Recognized", 2);
                GameObject newCertificate = Instantiate(certificatePopUp);
                newCertificate.transform.FindChild("KindCert").GetComponent<Image>().sprite = certificates[29];
                newCertificate.transform.SetParent(canvas.transform, false);
                // Adding listener to the close button
                newCertificate.transform.FindChild("CloseAwardBtn").GetComponent<Button>().onClick.AddListener(delegate { closeCertificatePopUp(newCertificate); });
                newCertificate.transform.FindChild("FacebookImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("FacebookScript").gameObject.GetComponent<FacebookScript>().ShareAward(32); });
                newCertificate.transform.FindChild("TwitterImg").GetComponent<Button>().onClick.AddListener(delegate { GameObject.Find("TwitterScript").gameObject.GetComponent<TwitterScript>().OnShare_Award(32); });
                certificateShown = true;
                achievementsSend.OnUnlockedFpGCAchiement(29);
            }
            // Runs once per call on this path, whether or not a block above opened a certificate.
            // A call where certificateShown was already true, or where no key was 1, still lowers
            // the count by one.
            PlayerPrefs.SetInt("NumAward", PlayerPrefs.GetInt("NumAward") - 1);
            // The certificate sound plays on every call that reaches this path, including calls
            // where no new popup appeared.
            GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().soundEffectsFunction("certificate");
        }
        else
        {
            // No awards pending: the sound depends on the stored kindGame string. Any value other
            // than "instant" or "journey" plays nothing.
            if (PlayerPrefs.GetString("kindGame") == "instant")
            {
                GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().soundEffectsFunction("levelEnded");
            }
            else if (PlayerPrefs.GetString("kindGame") == "journey")
            {
                // A completedCategory of 0 plays "levelEnded"; any other value plays "completed"
                // instead.
                if (PlayerPrefs.GetInt("completedCategory") == 0)
                {
                    GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().soundEffectsFunction("levelEnded");
                }
                else
                {
                    GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().soundEffectsFunction("completed");
                }
            }
        }
    }
    /// <summary>
    /// Close handler wired to each certificate's close button; g is the instance that button
    /// belongs to, captured when the listener was added.
    /// </summary>
    public void closeCertificatePopUp(GameObject g)
    {
        // certificateShown must be cleared before the call below, or every award block would skip
        // and no next certificate could open.
        certificateShown = false;
        // Re-entering showCertificates opens the next pending certificate, or plays the end sound
        // once NumAward has reached 0. It also lowers NumAward again when it is still nonzero.
        showCertificates();
        // The old certificate is destroyed after the next one is built. Unity's Destroy takes
        // effect at the end of the frame, so the replacement is already on the canvas when this
        // one disappears.
        Destroy(g);
    }
    /// <summary>
    /// Advances the journey tutorial one panel: with journeyStep at 2, the call hides panel 2,
    /// shows panel 3 and leaves journeyStep at 3. The step is incremented before indexing. A call
    /// while the last panel is showing therefore indexes past the array and throws
    /// IndexOutOfRangeException, with journeyStep already raised.
    /// </summary>
    public void journeyInstructions()
    {
        // The click sound plays only after the splashScreenDone key has been set to 1; before that
        // the panels change silently.
        if (PlayerPrefs.GetInt("splashScreenDone") == 1)
        {
            GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().playClick();
        }
        journeyStep++;
        instructionsJourney[journeyStep - 1].SetActive(false);
        instructionsJourney[journeyStep].SetActive(true);
    }
    /// <summary>
    /// Three-state sequence on instantStep: 0 opens panel 0; 1 swaps panel 0 for panel 1; 2 or more
    /// hides panel 1. instantStep never resets, so after the sequence ends every call only hides panel
    /// 1. instructionsInstant needs at least 2 entries.
    /// </summary>
    public void instantInstructions()
    {
        // The opening step plays no click. Only the later steps, which respond to a press on a
        // panel, play one.
        if (instantStep == 0)
        {
            instructionsInstant[instantStep].SetActive(true);
            instantStep++;
        }
        else
        {
            if (instantStep == 1)
            {
                // instantStep is 1 here, so panel 0 is swapped for panel 1 and the step becomes 2,
                // which routes every later call to the else branch.
                GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().playClick();
                instructionsInstant[instantStep - 1].SetActive(false);
                instructionsInstant[instantStep].SetActive(true);
                instantStep++;
            }
            else
            {
                // With instantStep at 2 or more, this always hides index instantStep - 1, which is
                // panel 1 in practice, since instantStep stops growing at 2.
                GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().playClick();
                instructionsInstant[instantStep - 1].SetActive(false);
            }
        }
    }
    /// <summary>
    /// Steps through instructionsGame. gameStep 0 opens panel 0, 1–2 swap to panels 1 and 2, and 3 or
    /// more hides panel 2 and opens the normal-mode help. The array needs at least 3 entries.
    /// gameStep never resets, so later calls repeat that final step.
    /// </summary>
    public void gameInstructions()
    {
        // As in instantInstructions, only the opening step is silent; every later step plays a
        // click.
        if (gameStep == 0)
        {
            instructionsGame[gameStep].SetActive(true);
            gameStep++;
        }
        else
        {
            // Worked steps: at gameStep 1, panel 0 is hidden and panel 1 shown, giving 2; at
            // gameStep 2, panel 1 is hidden and panel 2 shown, giving 3.
            if ((gameStep >= 1) && (gameStep <= 2))
            {
                GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().playClick();
                instructionsGame[gameStep - 1].SetActive(false);
                instructionsGame[gameStep].SetActive(true);
                gameStep++;
            }
            else
            {
                // gameStep stays at 3 from here on, so each repeat call hides panel 2 again and
                // reopens the normal-mode help.
                GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().playClick();
                instructionsGame[gameStep - 1].SetActive(false);
                // This ends the game tutorial by chaining into the normal-mode help. It goes
                // through the same method the UI calls, so no click plays on the opening.
                showNormalModePopUp();

            }
        }
    }
    /// <summary>
    /// No sound on opening, so gameInstructions can call this right after its own click without a
    /// second click.
    /// </summary>
    public void showNormalModePopUp()
    {
        normalModePopup.SetActive(true);
    }
    /// <summary>
    /// The hide methods for the mode, guide and leaderboard panels share one pattern: play the
    /// click first, then deactivate. The matching show methods play nothing.
    /// </summary>
    public void hideNormalModePopUp()
    {
        GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().playClick();
        normalModePopup.SetActive(false);
    }
    /// <summary>
    /// Opens the missing-letters guide with no sound and no PlayerPrefs gate, so it shows on every
    /// call.
    /// </summary>
    public void showMissingLetters()
    {
        missingGuide.SetActive(true);
    }
    public void hideMissingLetters()
    {
        GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().playClick();
        missingGuide.SetActive(false);
    }
    public void showBlitzModePopUp()
    {
        blitzModePopup.SetActive(true);
    }
    public void hideBlitzModePopUp()
    {
        GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().playClick();
        blitzModePopup.SetActive(false);
    }
    public void showShuffleModePopUp()
    {
        shuffleModePopup.SetActive(true);
    }
    public void hideShuffleModePopUp()
    {
        GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().playClick();
        shuffleModePopup.SetActive(false);
    }
    public void showRushModePopUp()
    {
        rushModePopup.SetActive(true);
    }
    public void hideRushModePopUp()
    {
        GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().playClick();
        rushModePopup.SetActive(false);
    }
    /// <summary>
    /// Shows the panel with no sound and no stored flag; callers decide when it should appear.
    /// </summary>
    public void showBeginningCompletePopUp()
    {
        beginningCompletePopUp.SetActive(true);
    }
    public void hideBeginningCompletePopUp()
    {
        GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().playClick();
        beginningCompletePopUp.SetActive(false);
    }
    /// <summary>
    /// The exit prompt opens and closes without a click sound, unlike the mode panels.
    /// </summary>
    public void hideExitPopUp()
    {
        exitPopUp.SetActive(false);
    }
    public void showExitPopUp()
    {
        exitPopUp.SetActive(true);

    }
    /// <summary>
    /// Application.Quit closes a built player and has no effect inside the Unity editor.
    /// </summary>
    public void quitGame()
    {
        Application.Quit();
    }
    /// <summary>
    /// Hiding leaves infinitePopUpDone untouched; the flag is written when the guide is shown.
    /// </summary>
    public void hideLeaderboardGuide()
    {
        GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().playClick();
        leaderboardStartPopup.SetActive(false);
    }
    /// <summary>
    /// Sets infinitePopUpDone to 1 on every call and shows the guide without checking any flag. Any
    /// show-once rule must be applied by the caller, unlike showCalGuide, which checks its own
    /// flag.
    /// </summary>
    public void showLeaderboardGuide()
    {
        PlayerPrefs.SetInt("infinitePopUpDone", 1);
        leaderboardStartPopup.SetActive(true);
    }
    public void hideCalGuide()
    {
        GameObject.Find("MainMenuScript").GetComponent<MainMenuScript>().playClick();
        calendarGuide.SetActive(false);
    }
    /// <summary>
    /// Shows the calendar guide only the first time: a missing calendarInsDone key reads as 0, and
    /// the key is then set to 1.
    /// </summary>
    public void showCalGuide()
    {
        // The flag is written before the panel opens, so the guide stays marked as seen even if
        // the player closes it at once or the app exits while it is open.
        if (PlayerPrefs.GetInt("calendarInsDone") == 0)
        {
            PlayerPrefs.SetInt("calendarInsDone", 1);
            calendarGuide.SetActive(true);
        }
    }
}
