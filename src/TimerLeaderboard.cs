/*
 * Counts a shared ten-minute wait down once per second, showing it in the saved language; when it
 * ends it clears the PlayerPrefs "PressLeaderboard" flag and shows a prompt instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerLeaderboard : MonoBehaviour {

	/// <summary>
	/// Static, so the remaining seconds outlive this component and ContinueTimer on another
	/// instance resumes from them.
	/// </summary>
	public static float timer;
	private	string min;
	private	string sec;
	
	public bool stopTime;
	public Text Clock;
	
	void Start() {
    	
	
   	 }
	
	/// <summary>
	/// Only english, spanish and portuguese change Clock; other language values leave its text as
	/// it was.
	/// </summary>
	void ShowTime (){
		
		
		float minAmount = Mathf.Floor(timer/60);
		float secAmount = Mathf.RoundToInt(timer % 60);
		
	
	    if (minAmount < 10){
			min = "0" + minAmount.ToString();
		}
		else{
			min = string.Empty + minAmount.ToString();
		}
			
	    if (secAmount < 10){
			sec = "0" + Mathf.RoundToInt(secAmount).ToString();
		}
		else{
			sec = string.Empty + Mathf.RoundToInt(secAmount).ToString();
		}
			
		
		if(PlayerPrefs.GetString("language") == "english"){
			Clock.text = "available in "+ min + ":" + sec;
		}else if(PlayerPrefs.GetString("language") == "spanish"){
			Clock.text = "disponible en "+ min + ":" + sec;
		}else if(PlayerPrefs.GetString("language") == "portuguese"){
			Clock.text = "disponível em "+ min + ":" + sec;	
		}
       
	    if(timer != 0){
			timer--;
			print ("it went sa start timer");
		}
		else{
			// The tick that finds 0 replaces its 00:00 text with the prompt within the same call.
			timer = 0;
			PlayerPrefs.SetInt("PressLeaderboard", 0);
			CancelInvoke("ShowTime");

			if(PlayerPrefs.GetString("language") == "english"){
				Clock.text = "play now and improve your ranking";
			}else if(PlayerPrefs.GetString("language") == "spanish"){
				Clock.text = "juega ahora y mejora tu ranking";
			}else if(PlayerPrefs.GetString("language") == "portuguese"){
				Clock.text = "jogue agora e melhore seu ranking";	
			}
		}
	      
     }
	
	void Update(){
		
	}
	
	public void StartTimer(){
		timer = 600;
		CancelInvoke("ShowTime");
		
		InvokeRepeating("ShowTime", 1, 1);
	}
	
	/// <summary>
	/// Cancels first so repeated calls keep a single tick; timer is not reset.
	/// </summary>
	public void ContinueTimer(){
		print ("it continued its timer " + timer);
		CancelInvoke ("ShowTime");
		InvokeRepeating("ShowTime", 1, 1);
		
	}
	
	public void StopTime(){
		CancelInvoke("ShowTime");
	}
	

}
