/*
 * Button handlers for the complete screen. Next advances the saved task index before loading
 * Village_Theme.
 */
using UnityEngine;

public class completebtnaction : MonoBehaviour {

	void SetToNextTask()
	{
		
		
		// The check runs before the increment, so an index of 2 becomes 3 without setting
		// IsRandomTask. Only a later call at 3 sets it to 1.
		if (PlayerPrefs.GetInt("taskIndex") == 3) 
		{
			if (PlayerPrefs.GetInt("IsRandomTask") == 0) 
			{
				PlayerPrefs.SetInt("IsRandomTask",1);
			}
		}
		if(PlayerPrefs.GetInt("taskIndex") < 3)
		{
			PlayerPrefs.SetInt("taskIndex",PlayerPrefs.GetInt("taskIndex") + 1);
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void Next()
	{
		SetToNextTask ();
		
		Application.LoadLevel ("Village_Theme");
	}
	
	public void Home()
	{
		Application.LoadLevel ("Menu");
	}
	
	public void More()
	{
		Debug.Log ("more....");
	}
}
