/*
 * Runs a once-per-second clock shown on Clock as mm:ss, counting down from the PlayerPrefs
 * "timerLimit" when "type" is 1 and up from 0 otherwise. StartTimer restarts the repeating
 * ShowTime tick, StopTime and GetRawCurrentTime cancel it, ContinueTime resumes it, and OnAddTime
 * extends a countdown.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {

	public	float timer;
	private	string min;
	private	string sec;
	public string BestOfStage;
	
	public bool stopTime;
	public Text Clock;
	
	private bool addTime;
	
	void Start() {
    	
	
   	 }
	
	/// <summary>
	/// Shows the value before changing it: from 3 a countdown shows 03, 02, 01, 00, and on that
	/// fourth tick calls the GamePlayController on this object and stops.
	/// </summary>
	void ShowTime (){
		
       if(!stopTime){
		   
		
		// E.g. 125 gives 2 and 5, shown as 02:05.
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
			
			
	    Clock.text = min + ":" + sec;
	    
	    if(PlayerPrefs.GetInt("type") == 1)
	    {
	    	if(timer != 0){
				timer--;	
			}
			else{
				timer = 0;
				gameObject.GetComponent<GamePlayController>().timedFinishedFunction();
				CancelInvoke("ShowTime");
			}
	    }
	    else
	    {
	    	timer ++;
	    }
       	
	}
      
	}
	void Update(){
		
	}
	public void OnAddTime(int numTime){
		
	
		// Makes the next StartTimer keep the extended value rather than reload timerLimit.
		addTime = true;
		
		timer = timer + numTime+1;
		
		gameObject.GetComponent<GamePlayController>().OnResumeGame();
		
		ContinueTime();
		
	}
	
	public void addMoreTimeLeaderboard(int numTime){
		timer = timer + numTime;	
	}
	
	public void StartTimer(){
		
		if(PlayerPrefs.GetInt("type") == 1)
		{
			if(!addTime)
			{
				timer = PlayerPrefs.GetInt("timerLimit");	
			}
			else
			{
				addTime = false;	
			}
		}
		else
		{
			timer = 0;	
		}
		
		CancelInvoke("ShowTime");
		
		InvokeRepeating("ShowTime", 1, 1);
	}
	
	public int GetRawCurrentTime(){
		CancelInvoke("ShowTime");
		
		// Reads the last shown text, so at least one tick must have run.
		return int.Parse(min) * 60 + int.Parse(sec);
	}
	
	public void StopTime(){
		CancelInvoke("ShowTime");
	}
	public void ContinueTime(){
		InvokeRepeating("ShowTime", 1, 1);	
	}
	
	public string GetTime(){
		return min + ":" + sec;
	}
	
	public void stopTimeFunction(bool value){
		stopTime = value;
	}
}
