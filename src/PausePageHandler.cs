/*
 * Runs the pause panel's show and hide animations and reports a close request to the gameplay
 * manager. Each enable staggers background, title and four buttons in 0.1 second steps. The shared
 * animation flag stays true until the close button starts fading in. Escape, or a click inside the
 * close button's screen rectangle, sets the gameplay manager's button tag. AnimateButtonAndDisable
 * snaps everything to its hidden state, and when the background fade completes it returns the game
 * to play state and deactivates the panel.
 */
using UnityEngine;

public class PausePageHandler : MonoBehaviour
{
	
	[SerializeField] private GameObject mg_BG = null;
	[SerializeField] private GameObject mg_Title = null;
	[SerializeField] private GameObject mg_Retry = null;
	[SerializeField] private GameObject mg_Home = null;
	[SerializeField] private GameObject mg_Sound = null;
	[SerializeField] private GameObject mg_MG = null;
	[SerializeField] private GameObject mg_Close = null;
	private float f_delay;


	/// <summary>
	/// Awake runs before Start, so f_delay is still 0 here and these fades hide the background and
	/// close button at once.
	/// </summary>
	void Awake()
	{
		iTween.FadeTo(mg_BG,iTween.Hash("a",0,"time",0.01f,"delay",f_delay,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(mg_Close,iTween.Hash("a",0,"time",0.01f,"delay",f_delay,"easetype",iTween.EaseType.linear));
	}

	// Use this for initialization
	void Start () {
		f_delay = 2;
	}
	
	void OnEnable()
	{
		AniamteButtons();
	}


	// Update is called once per frame
	void Update () {
	
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			GameplayManager.Instance._sButtonClickTag = "PauseCloseButton";
		}

		// The click path adds ButtonScalingAnimation on first use so the press animation can play.
		// Both paths only set the tag; they do not close the panel here.
		if(Input.GetMouseButtonDown(0) && mg_Close.GetComponent<GUITexture>().GetScreenRect().Contains(Input.mousePosition))
		{
			if(!mg_Close.GetComponent<ButtonScalingAnimation>())
				mg_Close.AddComponent<ButtonScalingAnimation>();
			mg_Close.GetComponent<ButtonScalingAnimation>().OnButtonClick();
			GameplayManager.Instance._sButtonClickTag = "PauseCloseButton";
		}
	
	}

	/// <summary>
	/// Delays run from 0.1 for the background to 0.7 for the close button, and disableTouch is
	/// scheduled at that 0.7.
	/// </summary>
	void AniamteButtons()
	{
		f_delay = 0.1f;
		iTween.FadeTo(mg_BG,iTween.Hash("a",1,"time",0.5f,"delay",f_delay,"easetype",iTween.EaseType.linear));
		f_delay+=0.1f;
		iTween.MoveTo(mg_Title,iTween.Hash("position",new Vector3(0.33f,0.87f,4),"time",0.35f,"delay",f_delay,"easetype",iTween.EaseType.easeOutBack));
		f_delay+=0.1f;
		iTween.ScaleTo(mg_Retry,iTween.Hash("scale",Vector3.zero,"time",0.35f,"delay",f_delay,"easetype",iTween.EaseType.easeOutBack));
		f_delay+=0.1f;
		iTween.ScaleTo(mg_Home,iTween.Hash("scale",Vector3.zero,"time",0.35f,"delay",f_delay,"easetype",iTween.EaseType.easeOutBack));
		f_delay+=0.1f;
		iTween.ScaleTo(mg_Sound,iTween.Hash("scale",Vector3.zero,"time",0.35f,"delay",f_delay,"easetype",iTween.EaseType.easeOutBack));
		f_delay+=0.1f;
		iTween.ScaleTo(mg_MG,iTween.Hash("scale",Vector3.zero,"time",0.35f,"delay",f_delay,"easetype",iTween.EaseType.easeOutBack));
		f_delay+=0.1f;
		iTween.FadeTo(mg_Close,iTween.Hash("a",1f,"time",0.35f,"delay",f_delay,"easetype",iTween.EaseType.linear));

		GlobalVariables.g_bIsAnimationAvaliable = true;
		Invoke("disableTouch",f_delay);

	}

	void disableTouch()
	{
		GlobalVariables.g_bIsAnimationAvaliable = false;
	}

	/// <summary>
	/// Sets scales and the title position directly instead of tweening them. The background fade's
	/// oncomplete is what calls AnimationCompleteCallBack.
	/// </summary>
	public void AnimateButtonAndDisable()
	{
		GlobalVariables.g_bIsAnimationAvaliable = true;
		f_delay = 0.0f;

		mg_MG.transform.localScale = new Vector3 (-0.181f,-0.11f,0);
		mg_Sound.transform.localScale = new Vector3(-0.17f,-0.11f,0);
		mg_Home.transform.localScale = new Vector3(-0.17f,-0.11f,0);
		mg_Retry.transform.localScale = new Vector3(-0.17f,-0.11f,0);

		iTween.FadeTo(mg_Close,iTween.Hash("a",0,"time",0.01f,"delay",f_delay,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(mg_BG,iTween.Hash("a",0f,"time",0.01f,"delay",f_delay,"easetype",iTween.EaseType.linear,
		                                "oncomplete","AnimationCompleteCallBack","oncompletetarget",gameObject));

		mg_Title.transform.position = new Vector3 (0.33f, 1.2f, 4);

	

	}

	/// <summary>
	/// Restores play state and clears the shared flag before hiding the panel.
	/// </summary>
	public void AnimationCompleteCallBack()
	{
		GameplayManager.Instance.mGameState = eGAME_STATE.PlayState;
		GlobalVariables.g_bIsAnimationAvaliable = false;
		gameObject.SetActive(false);

	}
}
