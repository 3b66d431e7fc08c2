/*
 * Animates the game-mode panel in and out and sends its close action back to the menu handler.
 * Enabling the panel shows or hides the lock overlay based on the purchase value. It then zeroes
 * the background and close button alpha and staggers title, background, buttons and lock in 0.1
 * second steps. Escape records the close button name, turns the camera back toward the theme page
 * and plays the exit. The exit's title tween calls OnExitAnimationComplete, which notifies the
 * menu handler and deactivates the panel.
 */
using UnityEngine;

public class ModeSelectionHandler : MonoBehaviour
{
	private static ModeSelectionHandler _instance = null;
	[SerializeField] private GameObject mg_FreeRoamBtn = null;
	[SerializeField] private GameObject mg_TimeTrailBtn = null;
	[SerializeField] private GameObject mg_CloseBtn = null;
	[SerializeField] private GameObject mg_BG = null;
	[SerializeField] private GameObject mg_Title = null;
	[SerializeField] public GameObject mg_FreeModeLock = null;
	float delay = 1;
	
	public static ModeSelectionHandler Instance
	{
		get {
			if(_instance == null)
			{
				_instance = FindObjectOfType<ModeSelectionHandler>();
			}
			return _instance;
		}
	}
	
	/// <summary>
	/// Fading to alpha 0 in a millisecond sets the starting state, so the fades in EntryAnimation
	/// rise from transparent.
	/// </summary>
	void OnEnable () {

		if(GoatMenuHandler.Instance.FreeModePurchased == 0)
		{
			mg_FreeModeLock.gameObject.SetActive(true);
		}else
		{
			mg_FreeModeLock.gameObject.SetActive(false);
		}

		iTween.FadeTo(mg_BG, iTween.Hash("a", 0f, "time", 0.001f, "delay", 0, "easetype",iTween.EaseType.linear));
		iTween.FadeTo(mg_CloseBtn, iTween.Hash("a", 0f, "time", 0.001f, "delay", 0, "easetype",iTween.EaseType.linear));
		EntryAnimation();
	}
	
	
	/// <summary>
	/// The delays add up as follows: background 0.25, buttons 0.35 and 0.45, lock 0.55 when shown,
	/// and the close button 0.65, or 0.55 without the lock. The flag set below is cleared at that
	/// last value.
	/// </summary>
	void EntryAnimation()
	{
		delay = 0.25f;
		iTween.MoveTo(mg_Title,iTween.Hash("position",new Vector3(0.35f,0.85f,0),"time",0.35f,"delay",0.1f,"easetype",iTween.EaseType.easeOutBack));
		
		iTween.FadeTo(mg_BG, iTween.Hash("a",1f, "time",0.5f, "delay",delay, "easetype", iTween.EaseType.linear));
		
		delay +=0.1f;
		iTween.ScaleTo(mg_TimeTrailBtn,iTween.Hash("x",0.05,"y",0.05,"time",0.35f, "delay",delay,"easetype",iTween.EaseType.easeOutBack));
		
		delay +=0.1f;
		iTween.ScaleTo(mg_FreeRoamBtn,iTween.Hash("x",0.05,"y",0,"time",0.35f,"delay",delay,"easetype",iTween.EaseType.easeOutBack));
		if(GoatMenuHandler.Instance.FreeModePurchased == 0)
		{
			delay+=0.1f;
			iTween.ScaleTo(mg_FreeModeLock,iTween.Hash("scale",Vector3.zero,"time",0.35f,"delay",delay,"easetype",iTween.EaseType.easeOutBack));
		}
		
		delay +=0.1f;
		iTween.FadeTo(mg_CloseBtn, iTween.Hash("a",1, "time",0.5f,"delay",delay, "easetype",iTween.EaseType.easeOutBack));
		
		// The flag stays true until disableTouch runs at the close button's start delay.
		GlobalVariables.g_bIsAnimationAvaliable = true;
		Invoke ("disableTouch",delay);
		
	}
	
	
	void disableTouch()
	{
		GlobalVariables.g_bIsAnimationAvaliable =  false;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			
			GoatMenuHandler.Instance._sbuttonClicked = "ModeCloseButton";
			MenuPageCameraScript.mInstance.rotateCameraBasedOnButtonClick(new Vector3(0,-30,0),eCURRENTPAGE.Theme);
			ExitAnimation();
		}
		
	}
	
	/// <summary>
	/// Plays the entry in reverse order starting from 0: close, lock, free roam, time trial, at 0.3
	/// with the lock shown. Title and background start together at the last button's delay, and the
	/// title tween's oncomplete finishes the close.
	/// </summary>
	public void ExitAnimation()
	{
		delay = 0;
		GlobalVariables.g_bIsAnimationAvaliable  = true;
		
		iTween.FadeTo(mg_CloseBtn, iTween.Hash("a",0, "time",0.35f,"delay",delay, "easetype",iTween.EaseType.easeOutBack));
		
		if(GoatMenuHandler.Instance.FreeModePurchased == 0)
		{
			delay+=0.1f;
			iTween.ScaleTo(mg_FreeModeLock,iTween.Hash("scale",new Vector3(-0.2f,-0.2f,0),"time",0.35f, "delay",delay,"easetype",iTween.EaseType.easeInBack));
		}
		
		delay+=0.1f;
		iTween.ScaleTo(mg_FreeRoamBtn,iTween.Hash("scale",new Vector3(-0.18f,-0.12f,0),"time",0.35f,"delay",delay,"easetype",iTween.EaseType.easeInBack));
		
		delay+=0.1f;
		iTween.ScaleTo(mg_TimeTrailBtn,iTween.Hash("scale",new Vector3(-0.18f,-0.12f,0),"time",0.35f,"delay",delay,"easetype",iTween.EaseType.easeInBack));
		
		iTween.MoveTo(mg_Title,iTween.Hash("position",new Vector3(0.32f,1.25f,0),"time",0.35f, "delay", delay, "easetype",iTween.EaseType.easeInBack,"oncomplete", "OnExitAnimationComplete","oncompletetarget", gameObject));
				 
		iTween.FadeTo(mg_BG, iTween.Hash("a", 0f, "time",0.35f, "delay", delay, "easetype", iTween.EaseType.linear));
		
	}
	
	/// <summary>
	/// Runs when the title's exit tween finishes. Deactivating here means the next enable replays
	/// EntryAnimation through OnEnable.
	/// </summary>
	public void OnExitAnimationComplete()
	{
		Debug.Log("btnaction");
		GoatMenuHandler.Instance.ModeSelectionCloseCallBack();
		gameObject.SetActive(false);
	}
	
}
