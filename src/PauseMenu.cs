/*
 * Pauses through Escape or buttons. Setting timeScale to 0 hides Pausemenu and shows
 * ResumeMenuParent; setting it to 1 swaps them back. PlayAgain reloads the current scene and Home
 * loads Menu, and both reset timeScale to 1 so the next scene is not frozen.
 */
using UnityEngine;

public class pausemenu : MonoBehaviour {
	
	public GameObject ResumeMenuParent;
		
	public GameObject Pausemenu;
	
	void Start () {
		
		ResumeMenuParent.SetActive(false);
		
	}
	
	void Update()
		{
		if(Input.GetKeyDown(KeyCode.Escape))
			{
			// Escape reads the current timeScale as the paused state, so any nonzero scale counts
			// as running.
			if(Time.timeScale!= 0)
				{
					Time.timeScale=0;
					Pausemenu.SetActive(false);
					ResumeMenuParent.SetActive(true);

				}
			else
				{
					Time.timeScale=1;
					ResumeMenuParent.SetActive(false);
					Pausemenu.SetActive(true);
				}
			}
		}
	public void OnButtonClick(string ButtonName)
		{
		switch(ButtonName)
			{
			case "Pause":
				Time.timeScale=0;
				Pausemenu.SetActive(false);
				ResumeMenuParent.SetActive(true);
			break;
			case "Resume":
				Time.timeScale=1;
				ResumeMenuParent.SetActive(false);
				Pausemenu.SetActive(true);
			break;
			case "PlayAgain":
				Application.LoadLevel(Application.loadedLevelName);
				Time.timeScale=1;
				ResumeMenuParent.SetActive(false);
			
				print("play btn Clicked");
				break;
			case "Home":
				Time.timeScale=1;
				Application.LoadLevel("Menu");
				ResumeMenuParent.SetActive(false);
				break;
			}
		}
}
