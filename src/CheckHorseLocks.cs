using UnityEngine;

public class CheckHorseLocks : MonoBehaviour {

	public GameObject Lock2, Lock3, Lock4, Lock5;

	// Use this for initialization
	void Start () {
		if (!PlayerPrefs.HasKey ("UnlockedHorses")) 
		{
			PlayerPrefs.SetInt("UnlockedHorses" , 1);
		}
		
		int lock1 = PlayerPrefs.GetInt ("UnlockedHorses");
		if (lock1 >= 2  ) {

				Lock2.SetActive (false);
				}

		if (lock1 >= 3  ) {
			Lock2.SetActive (false);
			Lock3.SetActive (false);
		}

		if (lock1 >= 4) {
			Lock2.SetActive (false);
			Lock3.SetActive (false);
			Lock4.SetActive (false);
		}

		if (lock1 >= 5) {
			Lock2.SetActive (false);
			Lock3.SetActive (false);
			Lock4.SetActive (false);
			Lock5.SetActive (false);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
