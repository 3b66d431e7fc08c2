/*
 * Starts the Unity Ads service with the Android game id. It skips platforms without ad support and
 * any session that is already initialised.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class UnityAdsExample : MonoBehaviour
{
	[SerializeField] private bool testMode = false;
	[SerializeField] private string androidGameId = "YOUR_ANDROID_GAME_ID";
	[SerializeField] private string iosGameId = "YOUR_IOS_GAME_ID";
	
	// Initialize the Ads listeners and service:
	void Start()
	{
		if (Advertisement.isSupported && !Advertisement.isInitialized)
		{
			Advertisement.Initialize (androidGameId, testMode);
		}
	}
}
