/*
 * Keeps a sound on/off choice in PlayerPrefs under "Sound" and mirrors it into
 * AudioListener.volume and the Soundon button's sprite. Awake stores "On" on first launch before
 * applying the saved choice, and Musicon flips the choice.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundOnOffCanvas : MonoBehaviour {

	public GameObject Soundon;
	
	public Sprite onTexture;
	public Sprite OffTexture;

	void Awake(){
		FirstTimeSoundOn();
		CheckSound();
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void Musicon()
	{
		SwitchSound();
	}


	private void FirstTimeSoundOn()
	{
		// GetInt gives 0 for a missing key, so this runs only until the flag is stored as 1.
		if(PlayerPrefs.GetInt("OneTimeSoundCheck") == 0)
		{
			Debug.Log("SoundOn");
			PlayerPrefs.SetString("Sound","On");
			PlayerPrefs.SetInt("OneTimeSoundCheck",1);
			AudioListener.volume = 1;
		}
	}

	private void CheckSound()
	{
		// Any value other than "On", including an empty or missing one, counts as off.
		if(PlayerPrefs.GetString("Sound") != "On")
		{
			AudioListener.volume = 0;
			Soundon.gameObject.GetComponent<Image>().sprite = OffTexture;
		} else {
			AudioListener.volume = 1;
			Soundon.gameObject.GetComponent<Image>().sprite = onTexture;
		}
	}

	private void SwitchSound()
	{
		if(PlayerPrefs.GetString("Sound") != "On")
		{
			Soundon.gameObject.GetComponent<Image>().sprite = onTexture;
			Debug.Log("On");

			PlayerPrefs.SetString("Sound","On");
			AudioListener.volume = 1;

		} else {
			AudioListener.volume = 0;
			Soundon.gameObject.GetComponent<Image>().sprite = OffTexture;
			PlayerPrefs.SetString("Sound","Off");
			Debug.Log("Off");
		}
	}

}
