/*
 * A singleton that survives scene loads and fronts the ad calls: AdMob interstitials through
 * Prime31, and Unity Ads. Start preloads an interstitial after 0.5 s and opens Menu after 2 s.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class GameConfigs : MonoBehaviour {

	public static GameConfigs Instance;

	/// <summary>
	/// Instance is assigned in Awake so that other scripts can use it from their Start. A later
	/// copy would overwrite it.
	/// </summary>
	void Awake () {
		Instance = this;
		DontDestroyOnLoad(this.gameObject);
	}



	void Start(){
		Invoke ("RequestAdmob", 0.5f);
		Invoke ("LoadMenu", 2f);
	}

	public void ShowMoreGames(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	void LoadMenu(){
		SceneManager.LoadScene ("Menu");
	}


	void RequestAdmob(){
		if (PlayerPrefs.GetInt ("NoAdsBuy") != 1) {
			Prime31.AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		}
	}

	/// <summary>
	/// After an interstitial is shown, a new one is requested 0.3 s later. Nothing shows if
	/// NoAdsBuy is 1 or no ad has loaded yet.
	/// </summary>
	public void ShowAd(){
		if (PlayerPrefs.GetInt ("NoAdsBuy") != 1) {
			if (Prime31.AdMobAndroid.isInterstitalReady()) {
				Prime31.AdMobAndroid.displayInterstital();
				Invoke ("RequestAdmob", 0.3f);
			}
		}
	}

	public void ShowUnityAd()
	{
		Advertisement.Show();
	}


}
