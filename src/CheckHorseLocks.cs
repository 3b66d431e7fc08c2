/*
 * Hides the lock objects for horses 2 to 5 according to the UnlockedHorses count in PlayerPrefs.
 */
using UnityEngine;

public class CheckHorseLocks : MonoBehaviour {

	public GameObject Lock2, Lock3, Lock4, Lock5;

	// Use this for initialization
	void Start () {
		// On first run, UnlockedHorses is seeded to 1, which leaves every lock showing. For
		// example, a stored 3 hides Lock2 and Lock3 and keeps Lock4 and Lock5.
		if (!PlayerPrefs.HasKey ("UnlockedHorses")) 
		{
			PlayerPrefs.SetInt("UnlockedHorses" , 1);
		}
		
		int unlockedHorses = PlayerPrefs.GetInt ("UnlockedHorses");
		if (unlockedHorses >= 2  ) {

				Lock2.SetActive (false);
				}

		if (unlockedHorses >= 3  ) {
			Lock2.SetActive (false);
			Lock3.SetActive (false);
		}

		if (unlockedHorses >= 4) {
			Lock2.SetActive (false);
			Lock3.SetActive (false);
			Lock4.SetActive (false);
		}

		if (unlockedHorses >= 5) {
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
