/*
 * Slides the settings panel's pieces into place on enable and out again on Escape, then hands
 * control back to the menu. Entry moves the base, promo code, back, sound and more-games objects
 * in 0.1 second steps. The shared animation flag stays true until the last one starts. Escape sets
 * the menu handler's clicked-button name, turns the camera toward the menu page and plays the
 * exit. The exit's final tween calls OnExitAniamtionComplete, which moves the menu handler to its
 * menu page and deactivates this panel.
 */
using UnityEngine;

public class SettingsPageHandler : MonoBehaviour {
	

	[SerializeField] private GameObject mg_Base = null;
	[SerializeField] private GameObject mg_BackButton = null;
	[SerializeField] private GameObject mg_MoreGames = null;
	[SerializeField] private GameObject mg_PromoCode = null;
	[SerializeField] private GameObject mg_SoundButton = null;

	float delay;

	// Use this for initialization
	void OnEnable () 
	{
		EntryAniamtion();
	}
	void Update () {
	
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			GoatMenuHandler.Instance._sbuttonClicked  = "SettingsPageClose";
			MenuPageCameraScript.mInstance.rotateCameraBasedOnButtonClick(new Vector3(0,-30,0), eCURRENTPAGE.Menu);
			ExitAniamtion();
		}
	
	}

	/// <summary>
	/// Delays go 0, 0.1, 0.2, 0.3 and 0.4, and disableTouch fires at 0.4 as the more-games button
	/// starts moving.
	/// </summary>
	void EntryAniamtion()
	{
		delay = 0;
		iTween.MoveTo(mg_Base,iTween.Hash("position",new Vector3(0.25f,0.28f,0),
		                                        "time",0.35f,"delay",delay,
		                                        "easetype",iTween.EaseType.easeOutBack));
		delay+=0.1f;
		iTween.MoveTo(mg_PromoCode,iTween.Hash("position",new Vector3(0.385f,0.22f,1),
		                                             "time",0.35f,"delay",delay,
		                                             "easetype",iTween.EaseType.easeOutBack));
		delay+=0.1f;
		iTween.MoveTo(mg_BackButton,iTween.Hash("position",new Vector3(0.2f,0.1f,0),
		                                              "time",0.35f,"delay",delay,
		                                              "easetype",iTween.EaseType.easeOutBack));
		delay+=0.1f;
		iTween.MoveTo(mg_SoundButton,iTween.Hash("position",new Vector3(0.41f,0.1f,0),
		                                               "time",0.35f,"delay",delay,
		                                               "easetype",iTween.EaseType.easeOutBack));
		delay+= 0.1f;
		iTween.MoveTo(mg_MoreGames,iTween.Hash("position",new Vector3(0.6f,0.1f,0),"time",0.35f,"delay",delay,
		                                             "easetype",iTween.EaseType.easeOutBack));

		GlobalVariables.g_bIsAnimationAvaliable = true;
		Invoke("disableTouch",delay);

	}

	void disableTouch()
	{
		GlobalVariables.g_bIsAnimationAvaliable = false;
	}

	/// <summary>
	/// Runs in reverse order, from more-games at 0 to base at 0.3. The promo code shares the base's
	/// 0.3 delay and carries the completion callback. Pieces leave below to y -0.3, except the
	/// base, which leaves above to y 1.1.
	/// </summary>
	public void ExitAniamtion()
	{
		delay = 0;
		iTween.MoveTo(mg_MoreGames,iTween.Hash("position",new Vector3(0.6f,-0.3f,0),
		                                             "time",0.35f,"delay",delay,
		                                             "easetype",iTween.EaseType.easeInBack));
		delay+=0.1f;
		iTween.MoveTo(mg_SoundButton,iTween.Hash("position",new Vector3(0.41f,-0.3f,0),
		                                               "time",0.35f,"delay",delay,
		                                               "easetype",iTween.EaseType.easeInBack));
		delay+=0.1f;
		iTween.MoveTo(mg_BackButton,iTween.Hash("position",new Vector3(0.2f,-0.3f,0),
		                                              "time",0.35f,"delay",delay,
		                                              "easetype",iTween.EaseType.easeInBack));
		delay+=0.1f;
		iTween.MoveTo(mg_Base,iTween.Hash("position",new Vector3(0.25f,1.1f,0),
		                                        "time",0.35f,"delay",delay,
		                                        "easetype",iTween.EaseType.easeInBack));
		iTween.MoveTo(mg_PromoCode,iTween.Hash("position",new Vector3(0.385f,-0.3f,0),
		                                             "time",0.35f,"delay",delay,
		                                             "easetype",iTween.EaseType.easeInBack,
		                                             "oncomplete","OnExitAniamtionComplete",
		                                             "oncompletetarget",gameObject));
	}

	/// <summary>
	/// Deactivating after the menu handler call means the next enable replays EntryAniamtion
	/// through OnEnable.
	/// </summary>
	public void OnExitAniamtionComplete()
	{
		GoatMenuHandler.Instance.moveToMenuPage();
		gameObject.SetActive(false);
	}
}
