/*
 * Sets global audio through AudioListener.volume: AudioMute sets 1 and shows sound_on, AudioUnMute
 * sets 0 and shows sound_off.
 */
using UnityEngine;

public class soundon_off : MonoBehaviour {

	public GameObject sound_on,sound_off;
	bool isMuted;
	void Start () 
	{
		isMuted = false;
	
	}
	
	public void AudioMute()
	{
		sound_on.SetActive (true);
		sound_off.SetActive (false);
		AudioListener.volume = 1;
		isMuted = false;
		Debug.Log ("muted..");
	}
	public void AudioUnMute()
	{
		AudioListener.volume = 0;
		sound_on.SetActive (false);
		sound_off.SetActive (true);
		isMuted = true;
		Debug.Log ("unmuted..");
	}
}
