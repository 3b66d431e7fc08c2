/*
 * Shows the level-complete screen. Each enable counts the showing in PlayerPrefs, advances the
 * task progression, writes the score labels and the saved point total, and then plays a timed
 * entry of background, stars, score lines and buttons. Button clicks and Escape are not acted on
 * here; instead they set GameplayManager's _sButtonClickTag to a named action.
 * GlobalVariables.g_bIsAnimationAvaliable marks touch as animating from the start of the entry
 * until the last button's tween completes.
 */
using UnityEngine;

public class LevelCompleteHandler : MonoBehaviour {
	
	[SerializeField]
	private GameObject lc_BG;
	[SerializeField]
	private GameObject lc_Next;
	[SerializeField]
	private GameObject lc_Home;
	[SerializeField]
	private GameObject lc_MoreGame;
	[SerializeField]
	private GameObject lc_Star_01;
	[SerializeField]
	private GameObject lc_Star_02;
	[SerializeField]
	private GameObject lc_Star_03;
	[SerializeField]
	private GameObject lc_ScoreDisplay;
	[SerializeField]
	private GameObject lc_TotalScoreDisplay;
	[SerializeField]
	private GameObject lc_TimeBonusDisplay;

	//Rating
	private int totalPointsScored;
	private int currentScore;
	public bool showrating = false;

	private float f_delay;


	void OnEnable()
	{
		//Rating Counter
		if(!PlayerPrefs.HasKey("Rating_Counter"))
		{
			// The counter starts at 1 on the first showing and adds one on each later showing.
			PlayerPrefs.SetInt("Rating_Counter",1);
		}
		else
		{
			PlayerPrefs.SetInt("Rating_Counter",PlayerPrefs.GetInt("Rating_Counter")+1);
		}


		DefaultSetting();
		EntryAniamtion();
	}

	// Use this for initialization
	void Start () {
		// OnEnable runs before Start, and EntryAniamtion sets its own starting delay, so this
		// value is overwritten at each entry.
		f_delay = 2f;
	}

	void SetToNextTask()
	{

		// The random flag is checked before the increment, so it is set only on an enable that
		// finds taskIndex already at 3. With IsRandomTask at 0, the pass from 2 to 3 leaves it at
		// 0 and the next pass sets it to 1. taskIndex never rises past 3.
		if (PlayerPrefs.GetInt("taskIndex") == 3 && PlayerPrefs.GetInt("IsRandomTask") == 0) {
			PlayerPrefs.SetInt("IsRandomTask",1);
		}

		if(PlayerPrefs.GetInt("taskIndex") < 3)
		{
			PlayerPrefs.SetInt("taskIndex", PlayerPrefs.GetInt("taskIndex") + 1);
		}
	}

	void DefaultSetting()
	{
		// Both score labels show the session's score as read from PlayerPrefs.
		currentScore = PlayerPrefs.GetInt(GlobalVariables.g_sCurrentScore);
		totalPointsScored = currentScore;
		Debug.Log("111TotalScore >>"+totalPointsScored);

		SetToNextTask();

		lc_ScoreDisplay.GetComponent<GUIText>().text = currentScore.ToString();

		lc_TotalScoreDisplay.GetComponent<GUIText>().text = totalPointsScored.ToString();

		// Saved total plus totalPointsScored minus currentScore: play has already added the
		// session's points to the saved total, so it keeps them. It is written back on every enable.
		int totalPoints = PlayerPrefs.GetInt(GlobalVariables.g_sTotalPointsScored) + totalPointsScored -currentScore;
		PlayerPrefs.SetInt(GlobalVariables.g_sTotalPointsScored,totalPoints);

	}
	
	// Update is called once per frame
	void Update () {
		// Escape maps to the home action only while GameplayManager is in the win state.
		if(GameplayManager.Instance.mGameState == eGAME_STATE.GameWinState && Input.GetKeyDown(KeyCode.Escape))
		{
			GameplayManager.Instance._sButtonClickTag = "GamePlayHome";
		}

		if(Input.GetMouseButtonDown(0))
		{
			InputHandler(Input.mousePosition);
		}
	}

	void InputHandler(Vector2 position)
	{
		// Each button is tested on its own, so a click inside overlapping rectangles acts on every
		// button hit. The Next button sets the tag "RetryButton".
		if (lc_Next.GetComponent<GUITexture>().GetScreenRect().Contains(position))
		{
			OnButtonClick(lc_Next);
			GameplayManager.Instance._sButtonClickTag = "RetryButton";
		}
		if (lc_Home.GetComponent<GUITexture>().GetScreenRect().Contains(position))
		{
			OnButtonClick(lc_Home);
			GameplayManager.Instance._sButtonClickTag = "GamePlayHome";
		}
		if (lc_MoreGame.GetComponent<GUITexture>().GetScreenRect().Contains(position))
		{
			OnButtonClick(lc_MoreGame);
			Debug.Log("lc_MoreGame");
		}
	}
	void OnButtonClick(GameObject btnClick)
	{
		// ButtonScalingAnimation is added on the first press and reused afterwards.
		if(!btnClick.GetComponent<ButtonScalingAnimation>())
			btnClick.AddComponent<ButtonScalingAnimation>();
		btnClick.GetComponent<ButtonScalingAnimation>().OnButtonClick();
	}
	
	void EntryAniamtion()
	{
		
		GlobalVariables.g_bIsAnimationAvaliable = true;
		// Start times are: background 0.1 s, stars 0.3, 0.5 and 0.7 s, score 1.0 s, time bonus 1.2
		// s, total 1.4 s, Next 1.7 s, Home 1.9 s and More Games 2.1 s. Only the last tween reports
		// completion, and that ends the animating state.
		f_delay = 0.1f;
//Background Image
		iTween.FadeTo(lc_BG,iTween.Hash("a",1,"time",0.3f,"delay",f_delay,"easetype",iTween.EaseType.linear));
		
		f_delay+= 0.2f;
		// Each star fades to full alpha over 0.2 s while scaling to zero over 0.1 s with an
		// ease-in-back, both from the same start time.
		iTween.FadeTo(lc_Star_01,iTween.Hash("a",1,"time",0.2f,"delay",f_delay,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(lc_Star_01,iTween.Hash("scale",Vector3.zero,"time",0.1f,"delay",f_delay,"easetype",iTween.EaseType.easeInBack));
		f_delay += 0.2f;
		iTween.FadeTo(lc_Star_02,iTween.Hash("a",1,"time",0.2f,"delay",f_delay,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(lc_Star_02,iTween.Hash("scale",Vector3.zero,"time",0.1f,"delay",f_delay,"easetype",iTween.EaseType.easeInBack));
		f_delay += 0.2f;
		iTween.FadeTo(lc_Star_03,iTween.Hash("a",1,"time",0.2f,"delay",f_delay,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(lc_Star_03,iTween.Hash("scale",Vector3.zero,"time",0.1f,"delay",f_delay,"easetype",iTween.EaseType.easeInBack));
		
//ScoreBoard
		f_delay+= 0.3f;
		iTween.MoveTo(lc_ScoreDisplay,iTween.Hash("position",new Vector3(0.48f,0.57f,5f),"time",0.35f,"delay",f_delay,"easetype",iTween.EaseType.easeOutBack));
		f_delay+= 0.2f;
		iTween.MoveTo(lc_TimeBonusDisplay,iTween.Hash("position",new Vector3(0.48f,0.515f,5f),"time",0.35f,"delay",f_delay,"easetype",iTween.EaseType.easeOutBack));
		f_delay+= 0.2f;
		iTween.MoveTo(lc_TotalScoreDisplay,iTween.Hash("position",new Vector3(0.48f,0.46f,5f),"time",0.35f,"delay",f_delay,"easetype",iTween.EaseType.easeOutBack));
		
		
//Buttons
		f_delay+= 0.3f;
		iTween.MoveTo(lc_Next,iTween.Hash("position",new Vector3(0.41f,0.215f,5f),"time",0.35f,"delay",f_delay,"easetype",iTween.EaseType.easeOutBack));
		f_delay+= 0.2f;
		iTween.MoveTo(lc_Home,iTween.Hash("position",new Vector3(0.19f,0.08f,5f),"time",0.35f,"delay",f_delay,"easetype",iTween.EaseType.easeOutBack));
		f_delay+= 0.2f;
		iTween.MoveTo(lc_MoreGame,iTween.Hash("position",new Vector3(0.645f,0.08f,5f),"time",0.35f,"delay",f_delay,"easetype",iTween.EaseType.easeOutBack,"oncomplete","EntryAniamtionComplete","oncompletetarget",gameObject));
		
	}

	void EntryAniamtionComplete()
	{
		GlobalVariables.g_bIsAnimationAvaliable = false;
	}
	
	
}
