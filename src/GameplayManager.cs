/*
 * Runs one gameplay scene as a state machine held in mGameState. Awake resets the session score
 * and picks the starting state from the gameplay mode. Each frame, Update counts down the current
 * task's time in time-trial play, opens the time-up or level-complete page when the state turns,
 * and acts on the button tag that pages write into _sButtonClickTag. Collision and hit callbacks
 * advance task counters, scores and achievement progress in PlayerPrefs, and can move the state to
 * a win. Camera presets are cycled through mi_CameraID and applied by ChangeCamera.
 */
using UnityEngine;

public class GameplayManager : MonoBehaviour {
	
	public eGAME_STATE mGameState;
	GameObject JumpButton;
	public eGAME_CONTROLLER mGameContoller;
	int mi_CameraID = 1;
	
	int m_iTotalScore;
	int m_iCurrentScore;
	
	[SerializeField] GameObject _3DScoringText;
	[SerializeField] GameObject mg_ParticleForCarEnbling;
	[SerializeField] GameObject mg_PausePage;
	[SerializeField] GameObject mg_TimeUpPage;
	[SerializeField] GameObject mg_LevelCompletePage;
	
	bool m_bIsLoadingPage = true;
	int m_iTotalAchievements = 10;
	
	public string _sButtonClickTag;
	
	
	private static GameplayManager _instance = null;
	/// <summary>
	/// Looks the manager up in the scene on first access and caches it; while no instance exists,
	/// every access searches again and returns null.
	/// </summary>
	public static GameplayManager Instance
	{
		get {
			if(_instance == null){
				_instance = FindObjectOfType<GameplayManager>(); 
			}
			return _instance;
		}
	}
	
	/// <summary>
	/// The saved current score is zeroed so the session starts from nothing, while the lifetime
	/// total is read back so ScoringForCarAndHumanHit keeps adding to it.
	/// </summary>
	void Awake()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		if( LoadingPage.Instance ){
			LoadingPage.Instance.DisableDirectionLight();
		}
		JumpButton = GameObject.Find("Jump Button");
		PlayerPrefs.SetInt(GlobalVariables.g_sCurrentScore, 0);
		m_iCurrentScore = 0;

		m_iTotalScore = PlayerPrefs.GetInt(GlobalVariables.g_sTotalPointsScored);
		SetToInGamePage();
	}
	
	/// <summary>
	/// Applies preset 1 at scene start; with the tutorial unfinished, tCount is reset to 0, and a
	/// flag for the played theme is saved.
	/// </summary>
	void Start()
	{
		ChangeCamera();//by default changeCam would be executed at runtime on scene load.
		if( !IsTutorialComplete() ){
			GameManager.Instance.tCount = 0;
		}
		
		if( GlobalVariables.mGameTheme == eGAME_THEME.CITY ){
			PlayerPrefs.SetInt( "CityTheme", 1 );
			Debug.Log("tracked elvel=CityTheme");
		}
		else{
			
			PlayerPrefs.SetInt( "VillageTheme", 1 );
			Debug.Log("tracked elvel=VillageTheme");
			Debug.Log("Village Theme Analytics>>>>");
		}
	}
	
	
	/// <summary>
	/// Time-trial play starts in PlayState so the countdown in Update runs at once; other modes
	/// start in TaskState, where the countdown, score adding and win check stay off.
	/// </summary>
	public void SetToInGamePage() {
		Debug.Log("called in game");
		Debug.Log(" GAMEPLAY :: " + GlobalVariables.mGamePlayMode);
		if( GlobalVariables.mGamePlayMode == eGAMEPLAY_MODE.TIMETRAIL ){
			mGameState = eGAME_STATE.PlayState;
		}
		else{
			mGameState = eGAME_STATE.TaskState;
		}
	}
	
	/// <summary>
	/// Moves any state into PlayState, which turns on scoring and, in time trial, the countdown.
	/// </summary>
	public void InGameUIEnable(){
		mGameState = eGAME_STATE.PlayState;
		if( GlobalVariables.mGamePlayMode == eGAMEPLAY_MODE.TIMETRAIL ){
		}
	}
	
	/// <summary>
	/// Keeps x and y of both objects and changes only their local z: the first to defaultzPos, the
	/// second to 15.
	/// </summary>
	void SetToPosition(GameObject goFrist, GameObject goSecond, Vector2 pos, int tIndex, int defaultzPos){
		goFrist.transform.localPosition = new Vector3(goFrist.transform.localPosition.x, goFrist.transform.localPosition.y, defaultzPos);
		goSecond.transform.localPosition = new Vector3(goSecond.transform.localPosition.x, goSecond.transform.localPosition.y, 15);	
	}
	
	void Update(){
		
		// Escape goes through the same tag as the on-screen pause button, and only while playing.
		if(mGameState == eGAME_STATE.PlayState && Input.GetKeyDown(KeyCode.Escape)){
			_sButtonClickTag = "PauseButton";
		}
		if(GlobalVariables.mGamePlayMode == eGAMEPLAY_MODE.TIMETRAIL && mGameState == eGAME_STATE.PlayState){
			// The current task's time drops by frame time; at 0 or below play ends in
			// GameOverState, which the next check turns into the time-up page.
			TaskHandler.Instance.mTime[TaskHandler.Instance.currentTaskIndex] -= Time.deltaTime;
			if(TaskHandler.Instance.mTime[TaskHandler.Instance.currentTaskIndex] <= 0){
				mGameState = eGAME_STATE.GameOverState;
			}
		}
		// A page is only switched on when it is not already showing.
		if(mGameState == eGAME_STATE.GameOverState && !mg_TimeUpPage.activeSelf){
			mg_TimeUpPage.SetActive(true);
		}
		if(mGameState == eGAME_STATE.GameWinState && !mg_LevelCompletePage.activeSelf){
			mg_LevelCompletePage.SetActive(true);
		}
		
		// The pages hand their taps over through _sButtonClickTag; each is acted on once.
		switch(_sButtonClickTag){
		case "PauseButton":
			mGameState = eGAME_STATE.PauseState;
			mg_PausePage.SetActive(true);
			break;
		case "PauseCloseButton":
			// mGameState is not changed on this path.
			mg_PausePage.GetComponent<PausePageHandler>().AnimateButtonAndDisable();
			break;
		case "RetryButton":
			// Retry and home both load the loading scene with GoatSelectionScene queued next;
			// retry also raises GoatMenuHandler.isRetryPress.
			GoatMenuHandler.isRetryPress = true;
			GlobalVariables.g_sSceneToBeLoaded = "GoatSelectionScene";
			Application.LoadLevel("LoadingScene");
			break;
		case "GamePlayHome":
			GlobalVariables.g_sSceneToBeLoaded = "GoatSelectionScene";
			Application.LoadLevel("LoadingScene");
			break;
		}
		// Tags that no case matches are dropped as well.
		_sButtonClickTag = string.Empty;
	}
	
	/// <summary>
	/// A stored tutorialIndex of 0, which is also what GetInt returns for a key never saved, counts
	/// as not complete.
	/// </summary>
	public bool IsTutorialComplete(){
		
		if( PlayerPrefs.GetInt("tutorialIndex") == 0 )
			return false;
		
		return true;
	}
	
	/// <summary>
	/// Cycles presets 1, 2, 3, 1. For example, from 3 the ID goes to 4, wraps to 1 and, with the
	/// tutorial unfinished, sets tCount to 2 before the preset is applied.
	/// </summary>
	public void Changecam(){
		mi_CameraID++;
		
		if(mi_CameraID > 3){
			mi_CameraID = 1;
			
			if( !IsTutorialComplete() ){
				GameManager.Instance.tCount = 2;
			}
			
			
		}
		
		ChangeCamera();
		
	}
	
	void moregames(){
		Debug.Log("More Games");	
	}
	
	/// <summary>
	/// While in a bike or car, the argument is not checked and the player is put back on foot:
	/// driving animation off, car rigid body set, character unparented, jump button shown and
	/// camera re-applied. Otherwise, a car or bike request makes the character jump with its
	/// collider off and raises _bChangingContoller.
	/// </summary>
	void HandleCharacterController(eGAME_CONTROLLER mController){
		if(mGameContoller == eGAME_CONTROLLER.Bike || mGameContoller == eGAME_CONTROLLER.Car){
			CharacterController.Instance.DisableCarDrivingAnimation();
			mGameContoller = eGAME_CONTROLLER.Character;
			
			CarUserControl.Instance.SetRigidBodyForCar(true);
			CharacterController.Instance.transform.parent = null;
			JumpButton.GetComponent<GUITexture>().enabled = true;
			ChangeCamera();
			if(GameObject.Find("Goat_Shadow"))
				GameObject.Find("Goat_Shadow").SetActive(true);
		}
		else if(mController == eGAME_CONTROLLER.Car){
			_bChangingContoller = true;
			CharacterController.Instance.Jump();
			CharacterController.Instance.DisableCollider();
		}
		else if(mController == eGAME_CONTROLLER.Bike){
			_bChangingContoller = true;
			CharacterController.Instance.Jump();
			CharacterController.Instance.DisableCollider();
		}		
	}
	
	/// <summary>
	/// Slows time to 0.75 and enters CameraChangeState, which LateUpdate eases back to normal
	/// speed.
	/// </summary>
	void RotateCameraOnCarSelect(){
		
		mGameState = eGAME_STATE.CameraChangeState;
		Time.timeScale = 0.75f;
	}	
	
	void invokeForTimeScaleChannge(){
		
		mGameState = eGAME_STATE.PlayState;
		Time.timeScale = 1;
	}
	
	
	/// <summary>
	/// Each object type bumps its own task counter. The win needs every counter to reach its target
	/// while playing: with targets 2,1,0,0 and counts 2,1,0,0, the state becomes GameWinState and
	/// Update opens the level-complete page.
	/// </summary>
	public void onObjectCollided(eOBJECT_TYPE _objType, Vector3 pos){
		
		TaskHandler _task = TaskHandler.Instance;
		switch(_objType){
		case eOBJECT_TYPE.FRUIT_SHOP: _task.mtFrist++; break;
		case eOBJECT_TYPE.CART: _task.mtSecond++; break;
		case eOBJECT_TYPE.BANANA_TREE: _task.mtThird++; break;
		case eOBJECT_TYPE.SUNFLOWER: _task.mtFourth++; break;
		}
		if(mGameState == eGAME_STATE.PlayState && _task.mtFrist >= _task.task1 && _task.mtSecond >= _task.task2
			&& _task.mtThird >= _task.task3 && _task.mtFourth >= _task.task4){
			mGameState = eGAME_STATE.GameWinState;
		}
		// Without a score-text prefab, only the counters change.
		if(!_3DScoringText){
			return;
		}
		// The copy floats up 1 unit over 1 second while fading over 2; iTween then calls
		// destroyScoreObj here with the copy, so it is removed when the fade ends.
		GameObject scoringText = Instantiate(_3DScoringText);
		scoringText.name = "Score";
		scoringText.transform.position = pos;
		scoringText.transform.LookAt(Camera.main.transform);
		iTween.MoveBy(scoringText, iTween.Hash("y", 1.0f, "time", 1.0f, "easetype", iTween.EaseType.linear));
		iTween.FadeTo(scoringText, iTween.Hash("a",0.0f,"time",2.0f,"easetype",iTween.EaseType.linear, "oncomplete", "destroyScoreObj", "oncompletetarget", this.gameObject, "oncompleteparams", scoringText));
	}
	
	bool _bChangingContoller;
	public static int ShowRating;
	private bool mb_ButtonEnable;
	
	/// <summary>
	/// A car hit scores 25 and a human hit 20, added only in PlayState. In time trial, while an
	/// achievement's flag is 0, car hits count toward achievement 8 and human hits toward 9,
	/// regardless of state; achievements 1 and 2 get the session score copied in.
	/// </summary>
	public void ScoringForCarAndHumanHit( bool isCar ){
		
		int score = 0;
		int achievementValue = 0;
		if(isCar){
			score = 25;
			if( GlobalVariables.mGamePlayMode == eGAMEPLAY_MODE.TIMETRAIL
				&& PlayerPrefs.GetInt( GlobalVariables.g_sAchievementBool + (m_iTotalAchievements - 2) ) == 0 ){
					
				achievementValue = PlayerPrefs.GetInt( GlobalVariables.g_sAchievementCurVal + (m_iTotalAchievements - 2) );
				achievementValue++;
				PlayerPrefs.SetInt( GlobalVariables.g_sAchievementCurVal + (m_iTotalAchievements - 2), achievementValue );
			}
		}
		else{
			score = 20;
			if( GlobalVariables.mGamePlayMode == eGAMEPLAY_MODE.TIMETRAIL
				&& PlayerPrefs.GetInt( GlobalVariables.g_sAchievementBool + (m_iTotalAchievements - 1) ) == 0 ){
			
				achievementValue = PlayerPrefs.GetInt( GlobalVariables.g_sAchievementCurVal + (m_iTotalAchievements - 1) );
				achievementValue++;
				PlayerPrefs.SetInt( GlobalVariables.g_sAchievementCurVal + (m_iTotalAchievements - 1), achievementValue );
			}
		}
		if(mGameState == eGAME_STATE.PlayState){
			
			m_iCurrentScore += score;
			m_iTotalScore += score;
			// Both totals are saved on every hit.
			PlayerPrefs.SetInt(GlobalVariables.g_sTotalPointsScored, m_iTotalScore);
			PlayerPrefs.SetInt(GlobalVariables.g_sCurrentScore, m_iCurrentScore);
		}
		
		if( GlobalVariables.mGamePlayMode == eGAMEPLAY_MODE.TIMETRAIL
				&& PlayerPrefs.GetInt( GlobalVariables.g_sAchievementBool + 1 ) == 0 ){
			PlayerPrefs.SetInt( GlobalVariables.g_sAchievementCurVal + 1, m_iCurrentScore );
		}

		if( GlobalVariables.mGamePlayMode == eGAMEPLAY_MODE.TIMETRAIL
				&& PlayerPrefs.GetInt( GlobalVariables.g_sAchievementBool + 2 ) == 0 ){
			PlayerPrefs.SetInt( GlobalVariables.g_sAchievementCurVal + 2, m_iCurrentScore );
		}
	}	
	
	
	/// <summary>
	/// The delay advances 0.05 per LateUpdate, not by real time, so 0.5 takes about 10 frames.
	/// </summary>
	float mf_TimerForDelay;
	float mf_TargetTimer = 0.5f;
	
	/// <summary>
	/// While slowed in CameraChangeState, the field of view widens 0.5 per frame up to 60. After
	/// the delay, timeScale rises 0.02 per frame; from 0.75 that takes about 13 frames to reach 1,
	/// when FOV, timer and scale are reset and play resumes.
	/// </summary>
	void LateUpdate(){		
		if(mGameState == eGAME_STATE.CameraChangeState && Time.timeScale < 1){			
			if(Camera.main.fieldOfView < 60){
				Camera.main.fieldOfView += 0.5f;	
			}
			
			if(mf_TimerForDelay < mf_TargetTimer){
				mf_TimerForDelay += 0.05f;
			}
			else{
				Time.timeScale += 0.02f;
				if(Time.timeScale >= 1){
					Camera.main.fieldOfView = 60;
					mf_TimerForDelay = 0;
					Time.timeScale = 1;
					mGameState = eGAME_STATE.PlayState;
				}
			}
		}
	}
	
	[SerializeField] SmooothCamera CameraObjScript;
	GameObject cameraLookAt;
	
	/// <summary>
	/// Finds CamLookAt by name on each call. Presets 1 and 2 use longer distances in a car, and
	/// preset 3 also yaws the look-at target by -10 degrees.
	/// </summary>
	void ChangeCamera(){
		cameraLookAt = GameObject.Find("CamLookAt");
		switch(mi_CameraID){
		case 1:
			CameraObjScript.distance = 3;
			CameraObjScript.height = 1.5f;
			cameraLookAt.transform.localEulerAngles = Vector3.zero;
			if(mGameContoller == eGAME_CONTROLLER.Car){
				CameraObjScript.distance = 4.5f;
				CameraObjScript.height = 1;
				cameraLookAt.transform.localEulerAngles = Vector3.zero;
				Debug.Log("CAM ID ONE" + mi_CameraID);
			}
			break;
		
		case 2:
			CameraObjScript.distance = 0.65f;
			CameraObjScript.height = 0.2f;
			cameraLookAt.transform.localEulerAngles = Vector3.zero;
			if(mGameContoller == eGAME_CONTROLLER.Car){
				CameraObjScript.distance = 1.2f;
				CameraObjScript.height = 0.5f;
				cameraLookAt.transform.localEulerAngles = Vector3.zero;
				Debug.Log("CAM ID TWO " + mi_CameraID);
			}
			break;
		
		case 3:
			CameraObjScript.distance = 5;
			CameraObjScript.height = 1.25f;
			cameraLookAt.transform.localEulerAngles = new Vector3(0,-10,0);
			
			break;
		}
	}

	void destroyScoreObj(GameObject scoreObj){
		Destroy(scoreObj);
	}

	/// <summary>
	/// Slows time and re-applies the current preset in one step.
	/// </summary>
	void InvokeCarEnablingAnimationAfterDelay(){
		
		RotateCameraOnCarSelect();
		ChangeCamera();
	}
}
