using UnityEngine;

using UnityEngine.UI;

public class TimeManager : MonoBehaviour {

	public static TimeManager instance ;
	public Text TimerText;
	private GUIStyle myStyle = new GUIStyle();
	public static float startTime;
	public static float restSeconds;
	public static int roundedRestSeconds ;
	private int displaySeconds;
	private int displayMinutes;

	private int countDownSeconds;

	public static string text;
	private Font myFont;
	private bool start;
	private float timePos;

	public static	bool isnotReset = true;
	public static	float guiTime;

	bool timerfalse;
	
	// Use this for initialization
	void Start()
	{
		instance = this;
		ResetTimer();

	}
	
	// Update is called once per frame
	void Update()
	{



	}
		
	
	/// <summary>
	/// Sets the level duration in seconds. Any level not listed, including 0 from a missing key,
	/// gets 120.
	/// </summary>
	public static void ResetTimer()
	{
		
		startTime = Time.time;
		int level = PlayerPrefs.GetInt("CurrentLevel");
		switch(level)
		{
		case 1:
			guiTime = 120f;
			break;
			
		case 2:
			guiTime = 130f;
			break;
			
		case 3:
			guiTime = 140f;
			break;
			
		case 4:
			guiTime = 150f;
			break;
			
		case 5:
			guiTime = 150f;
			break;
			
			
		case 6:
			guiTime = 160f;
			break;
			
		case 7:
			guiTime = 160f;
			break;
			
		case 8:
			guiTime = 170f;
			break;
			
		case 9:
			guiTime = 180f;
			break;
			
		case 10:
			guiTime = 185f;
			break;
			
		case 11:
			guiTime = 190f;
			break;
			
		case 12:
			guiTime = 195f;
			break;
			
		case 13:
			guiTime = 200f;
			break;

		case 14:
			guiTime = 180f;
			break;

		case 15:
			guiTime = 210f;
			break;
			
		case 16:
			guiTime = 360f;
			break;
			
		case 17:
			guiTime = 210f;
			break;
			
		case 18:
			guiTime = 150f;
			break;
			
		case 19:
			guiTime = 180f;
			break;
			
		case 20:
			guiTime = 210f;
			break;
			
			
		case 21:
			guiTime = 210f;
			break;
			
		default:
			guiTime = 120f;
			break;
		}
		
		
	}

	void IncreaseTime()
	{
		guiTime +=  10f;
	}



	public string GetTime()
	{
		return text;
	}


	public float GetTimeFloat()
	{
		return guiTime;
	}

	void  TimerFalse()
	{
		timerfalse=true;
	}

	void  OnGUI(){
	

		if (timerfalse == false )
		{
			if( PlayerPrefs.GetString("HelpShowing")!="true")
			{
				
				// This runs in OnGUI, which can be called several times per frame, so the
				// subtraction happens on the Repaint event alone, once per frame. The countdown is
				// paused while a help panel is showing.
				bool repaint = Event.current.type == EventType.Repaint;
				if(repaint)
					guiTime = guiTime-Time.deltaTime;
				// countDownSeconds stays 0 here, so restSeconds is the negative of guiTime, and
				// Abs makes the display positive. For example, guiTime 125.3 gives -125.3, which
				// rounds up to -125 and shows "02:05". The notice fires on the frame the time left
				// passes 60 seconds.
				restSeconds = countDownSeconds - guiTime;
				if(repaint && restSeconds >= -60f && restSeconds - Time.deltaTime < -60f){
					print ("One Minute Left");
				} 
				if(restSeconds <=0f){
				}
				
				roundedRestSeconds = Mathf.CeilToInt(restSeconds);
				displaySeconds = Mathf.Abs(roundedRestSeconds % 60);
				displayMinutes = Mathf.Abs(roundedRestSeconds / 60);

				GUI.color = Color.white;
				text = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);

				GUI.skin.label.fontSize = 18;

				TimerText.text = text;

				if(guiTime<=0f){

					countDownSeconds=0;
					restSeconds = 0;
					guiTime = 0;
					timerfalse = true;

					PlayerPrefs.SetInt("Attack",0);
				}
			}
		
		}


		// This check sits outside the timerfalse guard, so once time reaches zero the Fail scene
		// loads unless the level was already completed.
		if (guiTime <=0 && LevelTargetmanager.LevelCompleted == false) {
			Debug.Log("Fail..");

			Application.LoadLevel("Fail");
		}
	}

	void ControlFontSize(GUISkin gSkin){if(Screen.width > 1024){} else{ }}
}
