/*
 * Runs the goat selection page. On each enable it unlocks goats by the saved point total, shows
 * the points, and animates the title, arrow buttons and back button in. As goats are browsed,
 * EnableStoreBuyButton shows a priced buy button for locked ones. Escape, unless GoatMenuHandler
 * reports a pop-up open, turns the menu camera toward the theme page and runs the exit animation.
 * The exit's completion callback hands control to GoatMenuHandler and deactivates the page.
 * GoatMenuHandler's isGoatSelectionEnable is true only from the end of the entry tween to the
 * start of an exit.
 */
using UnityEngine;

public class GoatSelectionHandler : MonoBehaviour {

	//index 1 - goat1
	//index 2 - goat2
	//index 3 - goat3
	//index 4 - goat4
	//index 5 - goat5
	private static GoatSelectionHandler _instance = null;

	[SerializeField]
	private GameObject mg_NextButton;
	[SerializeField]
	private GameObject mg_PrevButton;
	[SerializeField]
	private GameObject mg_BackButton;
	[SerializeField]
	private GameObject mg_GoatTitle;
	[SerializeField]
	private GameObject mg_StoreBuyButton;
	[SerializeField]
	private GUIText mg_Text;
	[SerializeField]
	private GUIText mg_AvaliablePoints;

	/// <summary>
	/// Found by a scene search on first use and cached. If no instance is present it returns null
	/// and searches again on the next access.
	/// </summary>
	public static GoatSelectionHandler Instance
	{
		get{
			if(_instance == null)
			{
				_instance = FindObjectOfType(typeof(GoatSelectionHandler)) as GoatSelectionHandler; 
			}
			
			return _instance;
		}
	}
	
	public GameObject storeBtn;

	private int gSelectionIndex;

	/// <summary>
	/// These point thresholds unlock goats two to five, and they are also the prices shown on the
	/// buy button.
	/// </summary>
	private int Goat2 = 10000;
	private int Goat3 = 20000;
	private int Goat4 = 30000;
	private int Goat5 = 40000;

	private float delay = 0.25f;

	void OnEnable()
	{
		GoatMenuHandler.Instance.isGoatSelectionEnable = false;

		mg_StoreBuyButton.SetActive(false);
		int totalPoints = PlayerPrefs.GetInt(GlobalVariables.g_sTotalPointsScored);


		int currentlyOpenedGoat = PlayerPrefs.GetInt(GlobalVariables.g_sEnabledGoat);

		mg_AvaliablePoints.text = totalPoints.ToString();


		// Writes the unlock level of the highest threshold the total meets; for example, 25000
		// points saves 3. Below 10000 nothing is written, and the whole step is skipped once the
		// saved level equals the goat count.
		if(currentlyOpenedGoat < GlobalVariables.g_iTotalGoatCharacters)
		{
			if (totalPoints >= Goat5)
			{
				PlayerPrefs.SetInt(GlobalVariables.g_sEnabledGoat,GlobalVariables.g_iTotalGoatCharacters);
			}else if (totalPoints >= Goat4)
			{
				PlayerPrefs.SetInt(GlobalVariables.g_sEnabledGoat,4);
			}else if (totalPoints >= Goat3)
			{
				PlayerPrefs.SetInt(GlobalVariables.g_sEnabledGoat,3);
			}else if (totalPoints >= Goat2)
			{
				PlayerPrefs.SetInt(GlobalVariables.g_sEnabledGoat,2);
			}
		}


		EntryAnimation();

		// Counts page openings in PlayerPrefs: a saved 2 becomes 3, and the new value is stored
		// only while not every goat is unlocked.
		gSelectionIndex = PlayerPrefs.GetInt("gSelectionIndex");
		gSelectionIndex ++;

		RequestToBuyAllGoat(gSelectionIndex);


	}

	void RequestToBuyAllGoat(int _gSelectionIndex)
	{
		if(PlayerPrefs.GetInt(GlobalVariables.g_sEnabledGoat) == GlobalVariables.g_iTotalGoatCharacters)
			return;
		PlayerPrefs.SetInt("gSelectionIndex",_gSelectionIndex);
	}  

	// Update is called once per frame
	private void Update () {
		if(Input.GetKeyDown(KeyCode.Escape) && !GoatMenuHandler.Instance.isPopUpEnable)
		{
			// Records which button ended the page for GoatMenuHandler, and turns the camera by -30
			// on Y toward the theme page while the exit plays.
			GoatMenuHandler.Instance._sbuttonClicked = "GoatSelectionBackBtn";
			MenuPageCameraScript.mInstance.rotateCameraBasedOnButtonClick(new Vector3(0,-30,0),eCURRENTPAGE.Theme);
			ExitAnimation();
		}
	}


	public void EnableStoreBuyButton(int selectedGoat)
	{
		bool isEnableBuyButton = false;
		int currentlyOpenedGoat = PlayerPrefs.GetInt(GlobalVariables.g_sEnabledGoat);
		// Goats up to the unlocked level need no buy button. A higher goat shows it with its
		// threshold as the price; for example, goat 4 gives "$30000". A value outside 2 to 5 sets
		// empty text.
		if (selectedGoat <= currentlyOpenedGoat)
		{
			isEnableBuyButton = false;
		}
		else 
		{
			isEnableBuyButton = true;
		}

		string bText = string.Empty;

		if(isEnableBuyButton)
		{
			switch(selectedGoat)
			{
			case 2 : 
				bText = "$"+Goat2; 
				break;
			case 3 : 
				bText = "$"+Goat3; 
				break;
			case 4 : 
				bText = "$"+Goat4; 
				break;
			case 5 : 
				bText = "$"+Goat5; 
				break;
			}

			mg_Text.text = bText;

		}
		// SetActive is skipped when the button already has the wanted state.
		if (isEnableBuyButton == mg_StoreBuyButton.activeInHierarchy)
			return;

		mg_StoreBuyButton.SetActive(isEnableBuyButton);

	}

	private void EntryAnimation()
	{
		// The title and previous arrow start at 1 s, the next arrow at 1.1 s and the back button
		// at 1.2 s. Touch is marked as animating until disableTouch fires at that same 1.2 s.
		delay = 1;

		//Title AnimateIn
		iTween.MoveTo(mg_GoatTitle,iTween.Hash("position",new Vector3(0.06f,0.84f,4f),"time",0.35f,"delay",delay,"easetype",iTween.EaseType.easeOutBack));
		
		//Arrow Buttons
		iTween.FadeTo(mg_PrevButton,iTween.Hash("a",1f,"time",0.35f,"delay",delay,"easetype",iTween.EaseType.linear));
		delay +=0.1f;
		iTween.FadeTo(mg_NextButton,iTween.Hash("a",1f,"time",0.35f,"delay",delay,"easetype",iTween.EaseType.linear));
		delay +=0.1f;

		//Back Button AnimateIn
		iTween.MoveTo(mg_BackButton,iTween.Hash("position",new Vector3(0.02f,0.01f,0f),"time",0.35f,"delay",delay,"easetype",iTween.EaseType.easeOutBack,"oncomplete","EntryAnimationComplete","oncompletetarget",this.gameObject));

		GlobalVariables.g_bIsAnimationAvaliable = true;
		this.Invoke("disableTouch",delay);
		
	}
	
	private void disableTouch()
	{
		GlobalVariables.g_bIsAnimationAvaliable = false;
	}
	
	private void EntryAnimationComplete()
	{
		Debug.Log("EntryAnimationComplete");
		GoatMenuHandler.Instance.isGoatSelectionEnable = true;
	}

	public void ExitAnimation()
	{
		// Clears the page's ready flag and marks touch as animating before any tween starts. The
		// fades run at 0 and 0.1 s, the title leaves at 0.2 s, and the back button leaves at 0.3
		// s. The back button finishes last, so its callback ends the page.
		GoatMenuHandler.Instance.isGoatSelectionEnable = false;
		GlobalVariables.g_bIsAnimationAvaliable = true;
		delay = 0;
		
		//Arrow Buttons
		iTween.FadeTo(mg_PrevButton,iTween.Hash("a",0f,"time",0.25f,"delay",delay,"easetype",iTween.EaseType.linear));
		delay +=0.1f;
		iTween.FadeTo(mg_NextButton,iTween.Hash("a",0f,"time",0.25f,"delay",delay,"easetype",iTween.EaseType.linear));
		delay +=0.1f;
		
		//Title AnimateOut
		iTween.MoveTo(mg_GoatTitle,iTween.Hash("position",new Vector3(0.33f,1.2f,4f),"time",0.35f,"delay",delay,"easetype",iTween.EaseType.easeOutBack));
		delay +=0.1f;
		//Back Button AnimateOut
		iTween.MoveTo(mg_BackButton,iTween.Hash("position",new Vector3(0.02f,1.1f,0f),"time",0.35f,"delay",delay,"easetype",iTween.EaseType.easeInBack,"oncomplete","ExitAniamtionComplete","oncompletetarget",this.gameObject));
		
	}
	
	public void ExitAniamtionComplete()
	{
		// Moves GoatMenuHandler to the theme page first, then deactivates, so the next enable runs
		// OnEnable again.
		GoatMenuHandler.Instance.moveToThemeSelectionPage();
		this.gameObject.SetActive(false);
	}
	

}
