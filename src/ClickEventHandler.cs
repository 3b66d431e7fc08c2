/*
 * Provides a static Instance, set in Start. Its clickEventForButtons logs a message for
 * RetryButton and MenuPagePlayButton and does nothing for any other string.
 */
using UnityEngine;

public class ClickEventHandler : MonoBehaviour {
	
	public static ClickEventHandler Instance;
	
	// Use this for initialization
	void Start () {
		Instance = this;
	}
	public void clickEventForButtons(string ButtonString)
	{
		switch(ButtonString)
		{
		case "RetryButton":
			Debug.Log("Retry Button");
			break;
            
		case "MenuPagePlayButton":
			Debug.Log("Menu Play button");
			break;
		}
		
	}
}
