/*
 * Shows the time-up screen. On enable it writes the current and total scores from PlayerPrefs into
 * the score texts, fades in the panels, and then slides the share, retry, home and MG buttons in
 * one after another. A global animation flag stays set until the last element's move begins, and
 * the score texts are shifted left a tenth of a second after enable. Clicks on the retry and home
 * textures play a scaling animation and set a tag on GameplayManager; Escape in the game-over
 * state sets the retry tag.
 */
using UnityEngine;

public class TimeUpHandler : MonoBehaviour {

	[SerializeField]
	private GameObject mg_BG;

	[SerializeField]
	private GameObject mg_ScoreBase;
	
	[SerializeField]
	private GameObject mg_TotalScoreBase;

	[SerializeField]
	private GameObject mg_Score;
	
	[SerializeField]
	private GameObject mg_TotalScore;

	
	[SerializeField]
	private GameObject mg_FB;


	[SerializeField]
	private GameObject mg_Messanger;
	

	[SerializeField]
	private GameObject mg_Twitter;

	[SerializeField]
	private GameObject mg_WhatsApp;

	[SerializeField]
	private GameObject mg_Home;
	
	
	[SerializeField]
	private GameObject mg_Retry;
	
	
	[SerializeField]
	private GameObject mg_MG;
	
	float f_delay;

	void Awake()
	{
		// In the Village_ThemeFreeMode scene the background texture is replaced by the LEVELFAIL
		// resource; other scenes keep the texture assigned in the inspector.
		if (Application.loadedLevelName == "Village_ThemeFreeMode") {
			mg_BG.GetComponent<GUITexture>().texture = Resources.Load("LEVELFAIL") as Texture2D;
		}
	}

	// Use this for initialization
	void Start () {
		f_delay = 2.0f;
	}
	
	// Update is called once per frame
	void Update () {
		// Escape only counts in the game-over state, where it acts like the retry button.
		if(GameplayManager.Instance.mGameState == eGAME_STATE.GameOverState)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				GameplayManager.Instance._sButtonClickTag = "RetryButton";
			}
		}

		// Clicks are checked every frame whatever the game state; only the retry and home buttons
		// respond.
		if(Input.GetMouseButtonDown(0))
		{
			InputHandler(Input.mousePosition);
		}
	}

	/// <summary>
	/// GetScreenRect gives a pixel rectangle, matching the pixel coordinates of
	/// Input.mousePosition. The two checks are independent, so a point inside both rectangles runs
	/// both and leaves the tag at "GamePlayHome".
	/// </summary>
	void InputHandler(Vector2 position)
	{
		if (mg_Retry.GetComponent<GUITexture>().GetScreenRect().Contains(position))
		{
			OnButtonClick(mg_Retry);
			GameplayManager.Instance._sButtonClickTag = "RetryButton";
		}
		if (mg_Home.GetComponent<GUITexture>().GetScreenRect().Contains(position))
		{
			OnButtonClick(mg_Home);
			GameplayManager.Instance._sButtonClickTag = "GamePlayHome";
		}
	}
	/// <summary>
	/// Adds ButtonScalingAnimation on the first click, so the buttons need not carry it beforehand,
	/// then triggers it.
	/// </summary>
	void OnButtonClick(GameObject btnClick)
	{
		if(!btnClick.GetComponent<ButtonScalingAnimation>())
			btnClick.AddComponent<ButtonScalingAnimation>();
		btnClick.GetComponent<ButtonScalingAnimation>().OnButtonClick();
	}

	void OnEnable()
	{
		// Positions are reset on every enable because invokeChangePos subtracts 1 from x each
		// time. Without the reset, a second game over would leave the texts at -1.52 instead of
		// -0.52.
		mg_Score.transform.position = new Vector3 (0.48f ,0.66f ,4.0f);
		mg_TotalScore.transform.position = new Vector3 (0.48f ,0.515f ,4.0f);
		mg_Score.GetComponent<GUIText>().text = PlayerPrefs.GetInt (GlobalVariables.g_sCurrentScore).ToString();
		mg_TotalScore.GetComponent<GUIText>().text = PlayerPrefs.GetInt (GlobalVariables.g_sTotalPointsScored).ToString();
		AniamteButtons();
	}

	void AniamteButtons()
	{
		// f_delay restarts at 0.1 s and grows by 0.2 s per element: background 0.1, score bases
		// 0.3 and 0.5, score texts 0.7 and 0.9, share buttons 1.1 to 1.7, retry 1.9, home 2.1 and
		// MG 2.3 s.
		f_delay = 0.1f;
		iTween.FadeTo(mg_BG, iTween.Hash("a", 1,
		                                 "time", 0.5f,
		                                 "delay", f_delay,
		                                 "easetype", iTween.EaseType.linear));
		f_delay += 0.2f;
		iTween.FadeTo(mg_ScoreBase, iTween.Hash("a", 1.0f,
		                                "time", 0.35f,
		                                "delay", f_delay,
		                                "easetype", iTween.EaseType.linear));
		f_delay += 0.2f;
		iTween.FadeTo(mg_TotalScoreBase, iTween.Hash("a", 1.0f,
		                                "time", 0.35f,
		                                "delay", f_delay,
		                                "easetype", iTween.EaseType.linear));
		
		f_delay += 0.2f;
		iTween.FadeTo(mg_Score, iTween.Hash("a", 1.0f,
		                                 "time", 0.35f,
		                                 "delay", f_delay,
		                                 "easetype", iTween.EaseType.linear));

		f_delay += 0.2f;
		iTween.FadeTo(mg_TotalScore, iTween.Hash("a", 1.0f,
		                                 "time", 0.35f,
		                                 "delay", f_delay,
		                                 "easetype", iTween.EaseType.linear));
		
		f_delay += 0.2f;
		iTween.MoveTo (mg_FB,iTween.Hash("position", new Vector3(0.4f,0.32f,3),
		                                 "time", 0.35f,
		                                 "delay", f_delay,
		                                 "easetype", iTween.EaseType.easeOutBack));
		f_delay += 0.2f;
		iTween.MoveTo (mg_Twitter,iTween.Hash("position", new Vector3(0.4f,0.32f,3),
		                                 "time", 0.35f,
		                                 "delay", f_delay,
		                                 "easetype", iTween.EaseType.easeOutBack));
	
		f_delay += 0.2f;
		iTween.MoveTo (mg_Messanger,iTween.Hash("position", new Vector3(0.49f,0.32f,3),
		                                 "time", 0.35f,
		                                 "delay", f_delay,
		                                 "easetype", iTween.EaseType.easeOutBack));
		
		f_delay += 0.2f;
		iTween.MoveTo (mg_WhatsApp,iTween.Hash("position", new Vector3(0.575f,0.32f,3),
		                                           "time", 0.35f,
		                                           "delay", f_delay,
		                                           "easetype", iTween.EaseType.easeOutBack));

		f_delay += 0.2f;
		iTween.MoveTo (mg_Retry,iTween.Hash("position", new Vector3(0.41f,0.2f,3),
		                             	   "time", 0.35f,
		                             	   "delay", f_delay,
		                             	   "easetype", iTween.EaseType.easeOutBack));
		
		f_delay += 0.2f;
		iTween.MoveTo (mg_Home,iTween.Hash("position", new Vector3(0.25f,0.07f,3),
		                             	   "time", 0.35f,
		                             	   "delay", f_delay,
		                             	   "easetype", iTween.EaseType.easeOutBack));
		
		f_delay += 0.2f;
		iTween.MoveTo (mg_MG,iTween.Hash("position", new Vector3(0.55f,0.07f,3),
		                            	   "time", 0.35f,
		                             	   "delay", f_delay,
		                             	   "easetype", iTween.EaseType.easeOutBack));
		
		// Cleared by disableTouch at f_delay, 2.3 s, when MG's move begins; that move then runs
		// another 0.35 s.
		GlobalVariables.g_bIsAnimationAvaliable = true;
		
		Invoke ("disableTouch", f_delay);

		// Runs 0.1 s after enable, moving both score texts from x 0.48 to -0.52.
		Invoke ("invokeChangePos", 0.1f);

	}

	void invokeChangePos()
	{
		mg_Score.transform.position = mg_Score.transform.position - new Vector3(1,0,0);
		mg_TotalScore.transform.position = mg_TotalScore.transform.position - new Vector3(1,0,0);
	}
	
	void disableTouch()
	{
		GlobalVariables.g_bIsAnimationAvaliable = false;
	}
}
