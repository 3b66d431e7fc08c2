/*
 * A GUITexture toggle for global audio that shares the ISSound PlayerPrefs key with SoundHandler,
 * where 1 means muted and 0 means unmuted. Awake restores the volume and icon from the key. Update
 * flips both on a left-click inside the texture and saves the new state.
 */
using UnityEngine;

public class mute : MonoBehaviour {

	public Texture2D Mute;
	public Texture2D Unmute;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			if(GetComponent<GUITexture>().HitTest(Input.mousePosition))	{
				if (AudioListener.volume != 0) {
					AudioListener.volume = 0;
					GetComponent<GUITexture>().texture = Mute;
					PlayerPrefs.SetInt("ISSound",1);
				} else {
					AudioListener.volume  = 1;
					GetComponent<GUITexture>().texture = Unmute;
					PlayerPrefs.SetInt("ISSound",0);
				}
			}
		}
	}

	 void Awake ()
    {
        if (PlayerPrefs.GetInt("ISSound") == 0) {
            AudioListener.volume  = 1;
            GetComponent<GUITexture>().texture = Unmute;
        } else {
            AudioListener.volume = 0;
            GetComponent<GUITexture>().texture = Mute;
        }
    }
}
