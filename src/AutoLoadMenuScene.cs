/*
 * Counts entries into this scene in PlayerPrefs under SceneLoadCount, starting at 1 when the key
 * is absent, then loads GoatSelectionScene after 12 seconds.
 */
using UnityEngine;
using System.Collections;

public class AutoLoadMenuScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		if(!PlayerPrefs.HasKey("SceneLoadCount"))
		{
			PlayerPrefs.SetInt("SceneLoadCount",1);
		}
		else
		{
			PlayerPrefs.SetInt("SceneLoadCount",PlayerPrefs.GetInt("SceneLoadCount")+1);
		}
		StartCoroutine(LoadMenuScene(12.0f));
	}
	
	
	IEnumerator LoadMenuScene(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Application.LoadLevel("GoatSelectionScene");
		
	}
}
