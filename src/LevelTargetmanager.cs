/*
 * Sets up a level's kill goal from the saved "CurrentLevel" and watches for the goal to be met.
 * Start picks LevelTarget and writes up to three target tag strings into PlayerPrefs. Update
 * compares the shared counter TargetsFinished with LevelTarget. Once the goal is reached, Update
 * sets LevelCompleted and calls FinishLevel one second later, which raises the unlocked-level
 * count and loads the "Win" scene. OnGUI keeps the on-screen counter current, and TimeManager
 * reads LevelCompleted so that it does not load the "Fail" scene after a win.
 */
using UnityEngine;

using UnityEngine.UI;

public class LevelTargetmanager : MonoBehaviour {

	public static LevelTargetmanager instance ;
	public int LevelTarget;
	
	/// <summary>
	/// This counter is static, so it keeps its value across scene loads; Start resets it to 0 for
	/// each new level.
	/// </summary>
	public static int TargetsFinished;
	
	public  static bool LevelCompleted;
	
	public Text CounterText;
	// Use this for initialization
	void Start () {
		
		instance = this;
		
		TargetsFinished = 0;
		LevelCompleted = false;
		
		// GetInt gives 0 when the key is missing. Neither 0 nor any value above 15 matches a
		// branch, so LevelTarget keeps its inspector value and the tag keys keep whatever was last
		// saved.
		int currentlevel = PlayerPrefs.GetInt("CurrentLevel");
		Debug.Log("current level... %d"+currentlevel);


		if(currentlevel == 1)
		{
			LevelTarget = 2;
			// Unused tag slots are set to empty strings because PlayerPrefs persist between runs.
			// Without this, tags saved by an earlier level would carry over.
			PlayerPrefs.SetString("TargetTag1","Car");
			PlayerPrefs.SetString("TargetTag2","");
			PlayerPrefs.SetString("TargetTag3","");


		}
		else if(currentlevel == 2)
		{
			LevelTarget = 2;
			PlayerPrefs.SetString("TargetTag1","Human");
			PlayerPrefs.SetString("TargetTag2","");
			PlayerPrefs.SetString("TargetTag3","");

		}
		else if(currentlevel == 3)
		{ 

			LevelTarget = 3;
			PlayerPrefs.SetString("TargetTag1","Bike");
			PlayerPrefs.SetString("TargetTag2","");
			PlayerPrefs.SetString("TargetTag3","");

		}
		else if(currentlevel == 4)
		{
			LevelTarget = 4;

			PlayerPrefs.SetString("TargetTag1","Human");
			PlayerPrefs.SetString("TargetTag2","Car");
			PlayerPrefs.SetString("TargetTag3","");

		}
		else if(currentlevel == 5)
		{
			LevelTarget = 6;

			PlayerPrefs.SetString("TargetTag1","Bike");
			PlayerPrefs.SetString("TargetTag2","Car");
			PlayerPrefs.SetString("TargetTag3","");

		}
		else if(currentlevel ==6)
		{
			LevelTarget = 6;

			PlayerPrefs.SetString("TargetTag1","Human");
			PlayerPrefs.SetString("TargetTag2","Bike");
			PlayerPrefs.SetString("TargetTag3","");

		}
		else if(currentlevel == 7)
		{
			LevelTarget = 8;

			PlayerPrefs.SetString("TargetTag1","Human");
			PlayerPrefs.SetString("TargetTag2","Bike");
			PlayerPrefs.SetString("TargetTag3","Car");

		}
		else if(currentlevel == 8)
		{
			LevelTarget = 9;

			PlayerPrefs.SetString("TargetTag1","Human");
			PlayerPrefs.SetString("TargetTag2","Bike");
			PlayerPrefs.SetString("TargetTag3","Car");

		}
		else if(currentlevel == 9)
		{
			LevelTarget = 7;

			PlayerPrefs.SetString("TargetTag1","Human");
			PlayerPrefs.SetString("TargetTag2","Bike");
			PlayerPrefs.SetString("TargetTag3","Car");
		}

		else if(currentlevel == 10)
		{
			LevelTarget = 10;
			
			PlayerPrefs.SetString("TargetTag1","Human");
			PlayerPrefs.SetString("TargetTag2","Bike");
			PlayerPrefs.SetString("TargetTag3","Car");
		}
		else if(currentlevel == 11)
		{
			LevelTarget = 11;
			
			PlayerPrefs.SetString("TargetTag1","Human");
			PlayerPrefs.SetString("TargetTag2","Bike");
			PlayerPrefs.SetString("TargetTag3","Car");
		}
		else if(currentlevel == 12)
		{
			LevelTarget = 13;
			
			PlayerPrefs.SetString("TargetTag1","Human");
			PlayerPrefs.SetString("TargetTag2","Bike");
			PlayerPrefs.SetString("TargetTag3","Car");
		}
		else if(currentlevel == 13)
		{
			LevelTarget = 14;
			
			PlayerPrefs.SetString("TargetTag1","Human");
			PlayerPrefs.SetString("TargetTag2","Bike");
			PlayerPrefs.SetString("TargetTag3","Car");
		}

		else if(currentlevel == 14)
		{
			LevelTarget = 12;
			
			PlayerPrefs.SetString("TargetTag1","Human");
			PlayerPrefs.SetString("TargetTag2","Bike");
			PlayerPrefs.SetString("TargetTag3","Car");
		}
		else if(currentlevel == 15)
		{
			LevelTarget = 15;
			
			PlayerPrefs.SetString("TargetTag1","Human");
			PlayerPrefs.SetString("TargetTag2","Bike");
			PlayerPrefs.SetString("TargetTag3","Car");
		}




	}
	
	// Update is called once per frame
	void Update () {



		// LevelCompleted makes this block fire once. For level 3, the flag is set when
		// TargetsFinished reaches 3, and later frames skip the block while FinishLevel waits.
		if(TargetsFinished >= LevelTarget && LevelCompleted == false)
		{
			Debug.Log("win...");
			LevelCompleted = true;

			Invoke("FinishLevel",1f);
			Debug.Log("Level Complete");
		}
	
	}
	
	void FinishLevel()
	{
		//increment unlocked level

		Debug.Log("1St target");
		int currentLevel = PlayerPrefs.GetInt("CurrentLevel");
		int totalLevelUnlocked = PlayerPrefs.GetInt("TotalLevelsUnlocked");
		Debug.Log("-------current level="+currentLevel);
		Debug.Log("-------Unlocked Levels="+totalLevelUnlocked);
		// The unlock count only grows. Finishing level 4 with 4 unlocked stores 5, while replaying
		// level 2 with 5 unlocked leaves it at 5.
		if(currentLevel >= totalLevelUnlocked)
		{
			//if current level is greater or equals to unlocked levels then 
			PlayerPrefs.SetInt("TotalLevelsUnlocked",currentLevel+1);
		}
		Debug.Log("-------Unlocked Levels="+PlayerPrefs.GetInt("TotalLevelsUnlocked"));


		Application.LoadLevel("Win");
	}
	
	void OnGUI(){
		// OnGUI may run several times a frame, and each call rewrites the text, for example "2/3"
		// when two of three targets are done.
		CounterText.text = TargetsFinished.ToString()+"/"+LevelTarget.ToString();

		
	}
}
