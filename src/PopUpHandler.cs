/*
 * On start, when the menu handler reports the menu page and the stored load count is even, shows
 * one of two popups at random and resets the count to 0.
 */
using UnityEngine;

public class PopUpHandler : MonoBehaviour {

	public GameObject RateUsPopUp;
	public GameObject SharePopUp;

	// Use this for initialization
	void Start () {
	

		if(GoatMenuHandler.Instance.mCurrentPage== eCURRENTPAGE.Menu)
		{
			int loadCount = PlayerPrefs.GetInt("SceneLoadCount");

			if(loadCount %2 == 0)
			{
				RanndomisePopUps();
				PlayerPrefs.SetInt("SceneLoadCount",0);
			}

		}

	}

	void RanndomisePopUps()
	{
		// The int overload excludes the upper bound, so this yields 1 or 2. The share popup is
		// skipped when the stored enabled value equals the total goat count.
		int popUpIndex = Random.Range(1,3);
		switch(popUpIndex)
		{
		case 1:
			RateUsPopUp.SetActive(true);
			break;
		case 2:
			if(PlayerPrefs.GetInt(GlobalVariables.g_sEnabledGoat) == GlobalVariables.g_iTotalGoatCharacters)
			{
				return;
			}
			SharePopUp.SetActive(true);
			break;
		}

	}

}
