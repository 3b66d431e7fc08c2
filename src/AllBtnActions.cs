/*
 * Button handlers for the menus and level screens. Most of them show an interstitial through
 * GameConfigs.Instance, set the static Loading.levelName to the target scene, and then load the
 * Loading scene. The level buttons also write CurrentLevel to PlayerPrefs for MainLevel to use,
 * and every level from 2 upward is gated on TotalLevelsUnlocked. The purchase buttons only start a
 * Google Play billing flow; the unlock flags themselves are written later by AndroidInApps when
 * its purchase event arrives.
 */
using UnityEngine;

public class AllBtnActions : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Loading.levelName is set before LoadLevel, so the target is already in place when the
	/// Loading scene starts.
	/// </summary>
	public void Play()
	{
		GameConfigs.Instance.ShowAd ();
		Loading.levelName = "BullSelection";
		Application.LoadLevel("Loading");
	}

	/// <summary>
	/// Level 1 has no unlock check, so it can always be played. It stores CurrentLevel = 1 and then
	/// goes to MainLevel through Loading.
	/// </summary>
	public void Level1()
	{

		GameConfigs.Instance.ShowAd ();
		PlayerPrefs.SetInt ("CurrentLevel" , 1);
		Loading.levelName = "MainLevel";
		Application.LoadLevel("Loading");
	}
	public void Level2()
	{
		
		// GetInt returns 0 when the key is missing, so on a fresh install every button from Level2
		// up does nothing. For example, a stored 3 lets Level2 and Level3 through and blocks
		// Level4.
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 2) {

			// Inside the gate, a locked press neither shows an ad nor changes CurrentLevel.
			GameConfigs.Instance.ShowAd ();
			PlayerPrefs.SetInt ("CurrentLevel", 2);
			Loading.levelName = "MainLevel";
			Application.LoadLevel ("Loading");
		}
	}
	public void Level3()
	{
		
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 3) {
			GameConfigs.Instance.ShowAd ();
			PlayerPrefs.SetInt ("CurrentLevel", 3);
			Loading.levelName = "MainLevel";
			Application.LoadLevel ("Loading");
		}
	}
	public void Level4()
	{
		
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 4) {
			GameConfigs.Instance.ShowAd ();
			PlayerPrefs.SetInt ("CurrentLevel", 4);
			Loading.levelName = "MainLevel";
			Application.LoadLevel ("Loading");
		}
	}
	public void Level5()
	{
		
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 5) {
			GameConfigs.Instance.ShowAd ();
			PlayerPrefs.SetInt ("CurrentLevel", 5);
			Loading.levelName = "MainLevel";
			Application.LoadLevel ("Loading");
		}
	}
	public void Level6()
	{
		
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 6) {
			GameConfigs.Instance.ShowAd ();
			PlayerPrefs.SetInt ("CurrentLevel", 6);
			Loading.levelName = "MainLevel";
			Application.LoadLevel ("Loading");
		}
	}
	public void Level7()
	{
		
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 7) {
			GameConfigs.Instance.ShowAd ();
			PlayerPrefs.SetInt ("CurrentLevel", 7);
			Loading.levelName = "MainLevel";
			Application.LoadLevel ("Loading");
		}
	}
	public void Level8()
	{
		
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 8) {
			GameConfigs.Instance.ShowAd ();
			PlayerPrefs.SetInt ("CurrentLevel", 8);
			Loading.levelName = "MainLevel";
			Application.LoadLevel ("Loading");
		}
	}
	public void Level9()
	{
		
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 9) {
			GameConfigs.Instance.ShowAd ();
			PlayerPrefs.SetInt ("CurrentLevel", 9);
			Loading.levelName = "MainLevel";
			Application.LoadLevel ("Loading");
		}
	}
	public void Level10()
	{
		
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 10) {
			GameConfigs.Instance.ShowAd ();
			PlayerPrefs.SetInt ("CurrentLevel", 10);
			Loading.levelName = "MainLevel";
			Application.LoadLevel ("Loading");
		}
	}
	public void Level11()
	{
		
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 11) {
			GameConfigs.Instance.ShowAd ();
			PlayerPrefs.SetInt ("CurrentLevel", 11);
			Loading.levelName = "MainLevel";
			Application.LoadLevel ("Loading");
		}
	}
	public void Level12()
	{
		
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 12) {
			GameConfigs.Instance.ShowAd ();
			PlayerPrefs.SetInt ("CurrentLevel", 12);
			Loading.levelName = "MainLevel";
			Application.LoadLevel ("Loading");
		}
	}
	public void Level13()
	{
		
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 13) {
			GameConfigs.Instance.ShowAd ();
			PlayerPrefs.SetInt ("CurrentLevel", 13);
			Loading.levelName = "MainLevel";
			Application.LoadLevel ("Loading");
		}
	}
	public void Level14()
	{
		
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 14) {
			GameConfigs.Instance.ShowAd ();
			PlayerPrefs.SetInt ("CurrentLevel", 14);
			Loading.levelName = "MainLevel";
			Application.LoadLevel ("Loading");
		}
	}
	public void Level15()
	{
		
		// 15 is the highest level button and equals the value AndroidInApps writes for the level
		// unlock purchases, so those purchases open every level.
		if (PlayerPrefs.GetInt ("TotalLevelsUnlocked") >= 15) {
			GameConfigs.Instance.ShowAd ();
			PlayerPrefs.SetInt ("CurrentLevel", 15);
			Loading.levelName = "MainLevel";
			Application.LoadLevel ("Loading");
		}
	}

	public void Store()
	{
		GameConfigs.Instance.ShowAd ();
		Loading.levelName = "Store";
		Application.LoadLevel("Loading");
	}

	/// <summary>
	/// Unlike the other scene buttons, Next loads LevelSelection directly and leaves
	/// Loading.levelName as it was.
	/// </summary>
	public void Next()
	{
		GameConfigs.Instance.ShowAd ();
		Application.LoadLevel("LevelSelection");
	}

	/// <summary>
	/// Retry does not write CurrentLevel, so MainLevel restarts with whichever level number was
	/// last stored.
	/// </summary>
	public void Retry()
	{
		GameConfigs.Instance.ShowAd ();
		Loading.levelName = "MainLevel";
		Application.LoadLevel("Loading");
	}
	/// <summary>
	/// Opens the store page through GameConfigs and stays in the current scene.
	/// </summary>
	public void More()
	{
		GameConfigs.Instance.ShowMoreGames ();
		Debug.Log ("More...");
	}

	/// <summary>
	/// Home calls ShowUnityAd, which has no NoAdsBuy check, and then loads Menu directly.
	/// </summary>
	public void Home()
	{
		GameConfigs.Instance.ShowUnityAd ();
		Application.LoadLevel ("Menu");
	}
	public void AllLevels()
	{
		// This only starts the billing flow. TotalLevelsUnlocked becomes 15 when
		// AndroidInApps.purchaseSucceededEvent fires, so nothing unlocks before that.
		Prime31.GoogleIAB.purchaseProduct ("com.bull.simulator.unlocklevels");
		Debug.Log ("All Levels....");
	}
	public void AllBulls()
	{
		// On success, AndroidInApps sets TotalCharectersUnlocked to 5.
		Prime31.GoogleIAB.purchaseProduct ("com.bull.simulator.unlockbuffalo");
		Debug.Log ("AllBulls....");
	}
	public void All()
	{
		// On success, AndroidInApps sets both the level and character flags.
		Prime31.GoogleIAB.purchaseProduct ("com.bull.simulator.unlockall");
		Debug.Log ("AllBulls&levels....");
	}
	public void Noads()
	{
		// On success, AndroidInApps sets NoAdsBuy to 1, which RequestAdmob and ShowAd check before
		// any interstitial.
		Prime31.GoogleIAB.purchaseProduct ("com.bull.simulator.noads");
		Debug.Log ("noads...");
	}
	public void restore()
	{
		Debug.Log ("restore...");
	}
}
