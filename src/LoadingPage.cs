/*
 * A persistent loading screen that draws a progress bar and loads the scene named in
 * GlobalVariables.g_sSceneToBeLoaded after a short random wait. It then hands over to that scene's
 * page handler and destroys itself. A later copy destroys itself in Awake, so only one instance
 * survives. It closes after 3 s, or earlier once the drawn percentage passes 99.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LoadingPage : MonoBehaviour {

	private static LoadingPage _instance = null;
	
	public static LoadingPage Instance
	{
		get{
			if(_instance == null)
			{
				_instance = FindObjectOfType(typeof(LoadingPage)) as LoadingPage; 
			}
			
			return _instance;
		}
	}

	public Texture2D[] LoadingBar;
	public GUIStyle fontStyle;

	public GameObject dLight;

	private float progress;
	private float endProgress;
	private bool isProgressBar;

	private int proStatus;

	private float[] waitTime = new float[]{0.25f, 0.95f, 1.3f};

	public void Awake () {
		
		if(_instance != null && _instance != this)
		{
			GameObject.Destroy(this.gameObject);
		}
		else
		{
			// Kept across the scene load so that the pending close still runs.
			GameObject.DontDestroyOnLoad(this.gameObject);
			_instance = this;
		}
	}

	void Start () {
		GameManager.Instance.isLoadingPageEnable = true;
		proStatus = 0;
		endProgress = 1;
		// Random.Range with ints excludes the upper bound, so the scene loads after 0.25, 0.95 or
		// 1.3 s.
		StartCoroutine(ProgressBarHandler(Random.Range(0,3)));
		this.Invoke("CloseLoadingPage",3f);
	}

	private void ChangeScene()
	{
		Application.LoadLevel(GlobalVariables.g_sSceneToBeLoaded);
	}

	IEnumerator ProgressBarHandler(int rNumber)
	{
		isProgressBar = true;
		yield return new WaitForSeconds(waitTime[rNumber]);
		isProgressBar = false;
		ChangeScene();
		// The bar stops easing while the load is requested and resumes a frame later.
		yield return new WaitForSeconds(0.0f);
		isProgressBar = true;

		
	}

	void Update () {
		if(!isProgressBar)
			return;

		// Each frame closes a fraction of the remaining gap, so progress approaches 1 without
		// reaching it. The rounded percentage still reaches 100 once progress is 0.995 or more.
		progress = Mathf.Lerp(progress, endProgress, Time.deltaTime*0.8f);

		if(proStatus >99)
		{
			this.CloseLoadingPage();
		}
	}
	
	void OnGUI(){
		if(LoadingBar[0]== null)
			return;
		ScaleController.setGUIScale();
		
		//LoadingBar BG
		GUI.DrawTexture(new Rect(925,720,327,62),LoadingBar[0]);
		//Progress Bar
		GUI.BeginGroup(new Rect(933,729,309*progress,37));
		GUI.DrawTexture(new Rect(0,0,309,37),LoadingBar[1]);
		GUI.EndGroup();
		
		proStatus = System.Convert.ToInt16(progress *100);
		GUI.Label(new Rect(1045,698,100,100),proStatus.ToString("0")+"%",fontStyle);
		
	}

	private void RequestToLoad(string _level)
	{
		switch(_level)
		{
		case "GoatSelectionScene" :
			GoatMenuHandler.Instance.GoatMenuScene();
			break;
			
		case "Village_Theme" :
		case "Village_ThemeFreeMode" :
		case "City_Theme" :
			GameplayManager.Instance.SetToInGamePage();
			break;
		}
		GameManager.Instance.isLoadingPageEnable = false;
		
	}

	private void CloseLoadingPage()
	{
		RequestToLoad(GlobalVariables.g_sSceneToBeLoaded);
		Destroy(this.gameObject);
	}

	public void DisableDirectionLight()
	{
		dLight.GetComponent<Light>().enabled = false;
	}
	
}
