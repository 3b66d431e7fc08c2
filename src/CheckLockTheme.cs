using UnityEngine;

public class CheckLockTheme : MonoBehaviour {

	public GameObject LockForest,LockCity;

		// Use this for initialization
	void Start () {
		if (!PlayerPrefs.HasKey ("UnlockedThemes")) 
		{
			PlayerPrefs.SetInt("UnlockedThemes" , 1);
		}
		
		int lock1 = PlayerPrefs.GetInt ("UnlockedThemes");
		if (lock1 == 3   ) {
			
			LockForest.SetActive (false);
			LockCity.SetActive (false);
				}
		}

	// Update is called once per frame
	void Update () {
	
	}
	}
