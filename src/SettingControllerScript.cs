/*
 * Plays or stops the music and keeps that choice in the PlayerPrefs key "aq", where 1 means
 * playing; a missing key counts as playing and is saved as 1.
 */
using UnityEngine;

public class SettingControllerScript : MonoBehaviour {
	
	public	AudioSource musicAudio;
	public GameObject  musicOff;
	public GameObject musiOn;
	
	/// <summary>
	/// 0 while playing, 1 while stopped, the inverse of the stored value.
	/// </summary>
	private int audioState;
	
	
	// Use this for initialization
	void Start () {
		musicOff.SetActive(false);
		musiOn.SetActive(false);
		
		if(PlayerPrefs.HasKey("aq")){
			if (PlayerPrefs.GetInt("aq") == 1)
			{
				musicAudio.Play();
				this.audioState = 0;
			    musicOff.SetActive (true);
			}
			else{
			    musicAudio.Stop();
				this.audioState = 1;
				musiOn.SetActive(true);
			}
		}
		else
		{
			PlayerPrefs.SetInt("aq", 1);
			this.audioState = 0;
			musicAudio.Play();
			musicOff.SetActive(true);
		}
	}
	
	/// <summary>
	/// numMusic is ignored; each call flips the state and shows only the button for the new one.
	/// </summary>
	public void OnSetMusic(int numMusic)
	{
		musicOff.SetActive(false);
		musiOn.SetActive(false);
		if(this.audioState == 0)
		{
			musicAudio.Stop();
			this.audioState = 1;
			musiOn.SetActive (true);
		}
		else{
            musicAudio.Play();
			this.audioState = 0;
			musicOff.SetActive(true);
		}
		// Saved now too, as a scene load reads "aq" again before any quit.
		OnApplicationQuit();
	}
	
	 void OnApplicationQuit() {
	
	if (audioState == 0){
		PlayerPrefs.SetInt("aq", 1);
      }
	else{
    	PlayerPrefs.SetInt("aq", 0);
	       }
		}
}
