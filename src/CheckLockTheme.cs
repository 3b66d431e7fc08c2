using UnityEngine;

public class CheckLockTheme : MonoBehaviour {

	public GameObject LockForest,LockCity;

		// Use this for initialization
	void Start () {
		if (!PlayerPrefs.HasKey ("UnlockedThemes")) 
		{
			PlayerPrefs.SetInt("UnlockedThemes" , 1);
		}
		
		int unlockedThemes = PlayerPrefs.GetInt ("UnlockedThemes");
		// Both locks are hidden only when the value is exactly 3. A value of 2 hides neither lock.
		if (unlockedThemes == 3   ) {
			
			LockForest.SetActive (false);
			LockCity.SetActive (false);
				}
		}

	// Update is called once per frame
	void Update () {
	
	}
	}
