/*
 * Handles clicks on the character-select objects. The clicked object's name picks a character
 * number. If that character is unlocked, the code shows an ad, stores the choice in BullSelection,
 * names LevelSelection as the next level and switches to the Loading scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnBtnClick : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () { 
		
	 
	}
	
	void OnMouseDown() {

		if (gameObject.name == "Bull1") {


			GameConfigs.Instance.ShowAd ();
			BullSelection.CurrentCharecterSelected=1;
			Loading.levelName = "LevelSelection";
			Application.LoadLevel("Loading");
		} 
		if (gameObject.name == "Bull2") {

			Debug.Log ("charecter2");
			// PlayerPrefs.GetInt gives 0 for a missing key, so until an unlock count is saved only
			// Bull1 can be chosen. Bull3, for example, needs a stored count of 3 or more.
			if(PlayerPrefs.GetInt("TotalCharectersUnlocked")>=2)
			{
			GameConfigs.Instance.ShowAd ();
			BullSelection.CurrentCharecterSelected=2;
			Loading.levelName = "LevelSelection";
			Application.LoadLevel("Loading");
			}


		}

		if (gameObject.name == "Bull3") {

			Debug.Log ("charecter3");
			if(PlayerPrefs.GetInt("TotalCharectersUnlocked")>=3)
			{
			GameConfigs.Instance.ShowAd ();
			BullSelection.CurrentCharecterSelected=3;
			Loading.levelName = "LevelSelection";
			Application.LoadLevel("Loading");
			}
			
			
		}
		if (gameObject.name == "Bull4") {

			Debug.Log ("charecter4");
			if(PlayerPrefs.GetInt("TotalCharectersUnlocked")>=4)
			{
			GameConfigs.Instance.ShowAd ();
			BullSelection.CurrentCharecterSelected=4;
			Loading.levelName = "LevelSelection";
			Application.LoadLevel("Loading");
			}
			
			
		}
		if (gameObject.name == "Bull5") {

			Debug.Log ("charecter5");
			if(PlayerPrefs.GetInt("TotalCharectersUnlocked")>=5)
			{
			GameConfigs.Instance.ShowAd ();
			BullSelection.CurrentCharecterSelected=5;
			Loading.levelName = "LevelSelection";
			Application.LoadLevel("Loading");
			}
			
			
		}
		
		


	}

	
}
