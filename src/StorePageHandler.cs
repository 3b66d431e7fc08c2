/*
 * Runs the store page's slide-in and slide-out with iTween and hands control back to the menu when
 * the page closes. Activating the object fires OnEnable, which staggers eight objects into view
 * 0.1 s apart and raises a global animation flag for part of that time. Leaving, by the Escape key
 * or by outside code calling ExitAnimation, slides them back out in reverse order. When the last
 * tween ends, OnExitAnimationComplete asks GoatMenuHandler for the previous page and deactivates
 * the object, so the next activation replays the entry. The delay field is shared by both
 * sequences and reset at the start of each.
 */
using UnityEngine;

public class StorePageHandler : MonoBehaviour
{
    static StorePageHandler _instance;
    /// <summary>
    /// Looked up lazily with FindObjectOfType and cached. That call skips inactive objects and
    /// returns null when none is found, so until some access happens while the page is active, the
    /// getter yields null and searches again on each call.
    /// </summary>
    public static StorePageHandler Instance 
	{
		get
		{
			if(_instance==null)
			{
				_instance = FindObjectOfType<StorePageHandler>();
			}
			return _instance;
		}
	}
	
	[SerializeField]
	GameObject mg_Title;
    
    [SerializeField]
	GameObject mg_NoAds;

	[SerializeField]
	GameObject mg_BuyAllGoats;
    
    [SerializeField]
	GameObject mg_BuyAllThemes;
    
    [SerializeField]
	GameObject mg_BuyAll;

	[SerializeField]
	GameObject mg_HomeBtn;
    
    [SerializeField]
	GameObject mg_MoreGamesBtn;
    
    [SerializeField]
	GameObject mg_Restore;
    
    [HideInInspector]
	public bool isStorePageEnable;

	/// <summary>
	/// Running stagger offset in seconds. Both animation methods reset it to 0 and add 0.1 after
	/// queuing each tween.
	/// </summary>
	float delay = 1f;

	// Update is called once per frame
	void Update ()
	{
		// The back key returns to the page the store was opened from: record the close action,
		// rotate the camera back, then play the slide-out; a second press during it does nothing.
		if(Input.GetKeyDown(KeyCode.Escape) && isStorePageEnable)
		{
		    GoatMenuHandler.Instance._sbuttonClicked = "StorePageClsoe";
		    // Turns the camera by -30 on y toward Theme when _pbuttonClicked is
		    // "ThemeSelectionBackButton", and toward Menu for any other value.
		    MenuPageCameraScript.mInstance.rotateCameraBasedOnButtonClick(new Vector3(0.0f,-30.0f,0.0f),GoatMenuHandler.Instance._pbuttonClicked == "ThemeSelectionBackButton" ? eCURRENTPAGE.Theme : eCURRENTPAGE.Menu);
			ExitAnimation ();
		}
	}

	void OnEnable()
	{
		EntryAnimation ();
	}

	void EntryAnimation()
	{
		isStorePageEnable = true;

		 delay = 0f;
		
		// Each tween lasts 0.35 s and starts delay seconds later, so the eight start at 0, 0.1 …
		// 0.7 s and the last settles at 1.05 s. Title, Restore, Home and More Games go to fixed
		// positions; the others keep their current x and only change y to 0.3.
		iTween.MoveTo(mg_Title,iTween.Hash("position", new Vector3(0.33f,0.8f,0f),"time", 0.35f,
		                                              "delay", delay,
		                                              "easetype", iTween.EaseType.easeOutBack));
		delay += 0.1f;
		iTween.MoveTo(mg_NoAds,iTween.Hash("position", new Vector3(mg_NoAds.transform.position.x,0.3f,0f),"time", 0.35f,
		                                          "delay", delay,
		                                          "easetype", iTween.EaseType.easeOutBack));
		delay += 0.1f;
		// Lands 0.1 left of wherever the button sits now, paired with the +0.1 in ExitAnimation.
		iTween.MoveTo(mg_BuyAllGoats,iTween.Hash("position", new Vector3(mg_BuyAllGoats.transform.position.x-0.1f,0.3f,0f),"time", 0.35f,
		                                               "delay", delay,
		                                               "easetype", iTween.EaseType.easeOutBack));
		delay += 0.1f;
		iTween.MoveTo(mg_BuyAllThemes,iTween.Hash("position", new Vector3(mg_BuyAllThemes.transform.position.x,0.3f,0f),"time", 0.35f,
		                                                "delay", delay,
		                                                "easetype", iTween.EaseType.easeOutBack));
        
        delay += 0.1f;
		iTween.MoveTo(mg_BuyAll,iTween.Hash("position", new Vector3(mg_BuyAll.transform.position.x,0.3f,0f),"time", 0.35f,
		                                                "delay", delay,
		                                                "easetype", iTween.EaseType.easeOutBack));
        
        delay+= 0.1f;
		
		iTween.MoveTo(mg_Restore,iTween.Hash("position", new Vector3(0.52f,0.1f,0f),"time", 0.35f,
		                                              "delay", delay,
		                                              "easetype", iTween.EaseType.easeOutBack));
		delay += 0.1f;
		iTween.MoveTo(mg_HomeBtn,iTween.Hash("position", new Vector3(0.05f,0.1f,0f),"time", 0.35f,
		                                          "delay", delay,
		                                          "easetype", iTween.EaseType.easeOutBack));
		delay += 0.1f;
		
		iTween.MoveTo(mg_MoreGamesBtn,iTween.Hash("position", new Vector3(0.77f,0.1f,0f),"time", 0.35f,
		                                             "delay", delay,
		                                             "easetype", iTween.EaseType.easeOutBack));
		delay += 0.1f;
		
        // After eight steps delay is 0.8, so the flag stays true until disableTouch runs 0.8 s
        // from now.
        GlobalVariables.g_bIsAnimationAvaliable = true; 
        Invoke("disableTouch", delay);
	}
    void disableTouch()
    {
        GlobalVariables.g_bIsAnimationAvaliable = false;    
    }

	public void ExitAnimation()
	{
		// Cleared first so the Escape check in Update fails for the whole slide-out; it stays
		// false until the next OnEnable.
		isStorePageEnable = false;
		
		delay = 0f;
		// Reverse of the entry order, 0.1 s apart: More Games at 0 s through No Ads and Title
		// together at 0.6 s. The three fixed buttons go to y -0.3, the rest to y -0.5.
		iTween.MoveTo(mg_MoreGamesBtn,iTween.Hash("position", new Vector3(0.6f,-0.3f,0f),"time", 0.35f,
		                                                 "delay", delay,
		                                                 "easetype", iTween.EaseType.easeInBack));
		delay += 0.1f;
		iTween.MoveTo(mg_HomeBtn,iTween.Hash("position", new Vector3(0.25f,-0.3f,0f),"time", 0.35f,
		                                              "delay", delay,
		                                              "easetype", iTween.EaseType.easeInBack));
		delay += 0.1f;
		iTween.MoveTo(mg_Restore,iTween.Hash("position", new Vector3(0.25f,-0.3f,0f),"time", 0.35f,
		                                              "delay", delay,
		                                              "easetype", iTween.EaseType.easeInBack));
        delay +=0.1f;
        
        iTween.MoveTo(mg_BuyAll,iTween.Hash("position", new Vector3(mg_BuyAll.transform.position.x,-0.5f,0f),"time", 0.35f,
		                                                "delay", delay,
		                                                "easetype", iTween.EaseType.easeInBack));
		delay += 0.1f;
		iTween.MoveTo(mg_BuyAllThemes,iTween.Hash("position", new Vector3(mg_BuyAllThemes.transform.position.x,-0.5f,0f),"time", 0.35f,
		                                                "delay", delay,
		                                                "easetype", iTween.EaseType.easeInBack));
        delay += 0.1f;
		// Gives back the 0.1 the entry took, so the button does not drift left on each visit.
		iTween.MoveTo(mg_BuyAllGoats,iTween.Hash("position", new Vector3(mg_BuyAllGoats.transform.position.x+0.1f,-0.5f,0f),"time", 0.35f,
		                                               "delay", delay,
		                                               "easetype", iTween.EaseType.easeInBack));
		delay += 0.1f;
		// Only this tween carries the callback. It and the Title's tween both start at 0.6 s with
		// the same 0.35 s length, so all movement has ended by 0.95 s when OnExitAnimationComplete
		// fires.
		iTween.MoveTo(mg_NoAds,iTween.Hash("position", new Vector3(mg_NoAds.transform.position.x,-0.5f,0f),"time", 0.35f,
		                                          "delay", delay,
		                                          "easetype", iTween.EaseType.easeInBack,
                                                  "oncomplete", "OnExitAnimationComplete",
                                                 "oncompletetarget", this.gameObject));
		
		iTween.MoveTo(mg_Title,iTween.Hash("position", new Vector3(0.33f,1.1f,0f),"time", 0.35f,
		                                              "delay", delay,
		                                              "easetype", iTween.EaseType.easeInBack));
       
	}

	public void OnExitAnimationComplete()
	{
		// Calls moveToPreviousPage before deactivating. After SetActive(false), Update stops
		// running, and the next SetActive(true) reruns EntryAnimation through OnEnable.
		GoatMenuHandler.Instance.moveToPreviousPage ();
		this.gameObject.SetActive (false);
	}


}
