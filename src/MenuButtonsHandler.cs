/*
 * Animates the main menu's title and buttons in on each enable, and out when
 * AnimateButtonAndDisable is called. The first launch after a quit waits 6 s before the entry;
 * this is tracked by the ISGameStart preference, which OnApplicationQuit resets. Other entries
 * start at 0.1 s. When the exit completes, it calls GoatMenuHandler.MenuPageCloseCallBack and
 * deactivates the menu.
 */
using UnityEngine;

public class MenuButtonsHandler : MonoBehaviour {
	
	[SerializeField]
	private GameObject mg_PlayButton;
	[SerializeField]
	private GameObject mg_StoreButton;
	[SerializeField]
	private GameObject mg_MoreGames;
	[SerializeField]
	private GameObject mg_Title;
	
	private float f_delay = 1;
	
	void Awake () {
		Debug.Log("in menu...");
		if(PlayerPrefs.GetInt("ISGameStart") == 0)
		{

			f_delay = 6;
			PlayerPrefs.SetInt("ISGameStart",1);
		}
		else
		{
			f_delay = 0.1f;
		}
		this.Invoke("ShowAd",0.4f);
		
		
	}
	
	void ShowAd()
	{
	}
	void OnEnable()
	{
		AniamteButtons();
	}
	
	void OnApplicationQuit()
	{
		PlayerPrefs.SetInt("ISGameStart",0);
		PlayerPrefs.SetInt("ISGameStart_Camera",0);
	}
	
	void AniamteButtons()
	{
		//Title AnimateIn
		if(f_delay != 6)
		{
			f_delay = 0.1f;
		}
		iTween.FadeTo(mg_Title,iTween.Hash("a",1,"time",0.35f,"delay",f_delay,"easetype",iTween.EaseType.linear));
		f_delay += 0.15f;
		
		//Button Menu AnimateIn
		iTween.MoveTo(mg_PlayButton,iTween.Hash("position",new Vector3(0.36f,0.49f,0f),"time",0.35f,"delay",f_delay,"easetype",iTween.EaseType.easeOutBack));
		f_delay+=0.1f;
		iTween.MoveTo(mg_StoreButton,iTween.Hash("position",new Vector3(0.36f,0.31f,0f),"time",0.35f,"delay",f_delay,"easetype",iTween.EaseType.easeOutBack));
		f_delay+=0.1f;
		iTween.MoveTo(mg_MoreGames,iTween.Hash("position",new Vector3(0.36f,0.13f,0f),"time",0.35f,"delay",f_delay,"easetype",iTween.EaseType.easeOutBack));
		f_delay+=0.1f;
		
		GlobalVariables.g_bIsAnimationAvaliable = true;
		this.Invoke("disableTouch",f_delay);
	}
	
	public void removeItweenAndResetWithNew()
	{
		// Destroys any running tween on each element, so the replayed entry does not run alongside
		// it.
		if(mg_Title.GetComponent<iTween>())
		{
			Destroy(mg_Title.GetComponent<iTween>());
		}
		if(mg_PlayButton.GetComponent<iTween>())
		{
			Destroy(mg_PlayButton.GetComponent<iTween>());
		}
		if(mg_StoreButton.GetComponent<iTween>())
		{
			Destroy(mg_StoreButton.GetComponent<iTween>());
		}
		
		if(mg_MoreGames.GetComponent<iTween>())
		{
			Destroy(mg_MoreGames.GetComponent<iTween>());
		}
		f_delay = 1;
		AniamteButtons();
	}
	
	
	private void disableTouch()
	{
		GlobalVariables.g_bIsAnimationAvaliable = false;
	}
	
	public void AnimateButtonAndDisable()
	{
		GlobalVariables.g_bIsAnimationAvaliable = true;

		// Starts where a normal entry ends, 0.55, whatever delay the entry began with, so More
		// Games leaves at 0.65 s.
		f_delay = 0.65f;
		
		iTween.MoveTo(mg_MoreGames,iTween.Hash("position",new Vector3(0.57f,-0.15f,0f),"time",0.35f,"delay",f_delay,"easetype",iTween.EaseType.easeInBack));
		f_delay+=0.1f;
		iTween.MoveTo(mg_StoreButton,iTween.Hash("position",new Vector3(0.37f,-0.15f,0f),"time",0.35f,"delay",f_delay,"easetype",iTween.EaseType.easeInBack));
		f_delay+=0.1f;
		
		// The title fade and Play start together at 0.85 s; Play's 0.5 s tween ends last and fires
		// the callback.
		iTween.FadeTo(mg_Title,iTween.Hash("a",0,"time",0.35f,"delay",f_delay,"easetype",iTween.EaseType.linear));
		
		iTween.MoveTo(mg_PlayButton,iTween.Hash("position",new Vector3(0.42f,-0.2f,0f),"time",0.5f,"delay",f_delay,"easetype",iTween.EaseType.easeOutBack,"oncomplete","AnimationCompleteCallBack","oncompletetarget",this.gameObject));
	}
	
	public void AnimationCompleteCallBack()
	{
		GoatMenuHandler.Instance.MenuPageCloseCallBack();
		this.gameObject.SetActive(false);
	}
	
}
