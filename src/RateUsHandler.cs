/*
 * Slides the rate popup in on enable and slides it off screen on Escape or after either button is
 * tapped. Entry and exit set the menu handler's isPopUpEnable flag to true and false. The yes
 * button also stores RateUsDone as 1 and opens a store page. The No button's exit tween
 * deactivates the object when it completes, so the next enable replays the entry.
 */
using UnityEngine;

public class RateUsHandler : MonoBehaviour {

	[SerializeField] private GameObject RateMe_Popup = null;
	[SerializeField] private GameObject RateMe_yes = null;
	[SerializeField] private GameObject RateMe_No = null;
	[SerializeField] private GameObject RateMe_Faded = null;

	// Use this for initialization

	void OnEnable () {
	
		EntryAnimation();
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKeyDown(KeyCode.Escape))
		{
			ExitAnimation();
		}

		if(Input.GetMouseButtonDown(0))
		{
			InputHandler(Input.mousePosition);
		}
	}

	/// <summary>
	/// Each hit test compares the click position in pixels with that button's GUITexture screen
	/// rectangle.
	/// </summary>
	void InputHandler(Vector2 position)
	{
		if(RateMe_No.GetComponent<GUITexture>().GetScreenRect().Contains(position))
		{
			OnButtonClick(RateMe_No);
			ExitAnimation();
		}
		if(RateMe_yes.GetComponent<GUITexture>().GetScreenRect().Contains(position))
		{
			OnButtonClick(RateMe_yes);
			ExitAnimation();
			
			PlayerPrefs.SetInt("RateUsDone", 1);
	
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.obrono.goatsimulatorfree&hl=en");
			Debug.Log("RATEUS YES BTN");
		}
	}

	/// <summary>
	/// Adds ButtonScalingAnimation on the first click, so later clicks reuse the same component.
	/// </summary>
	void OnButtonClick(GameObject btnClick)
	{
		if(!btnClick.GetComponent<ButtonScalingAnimation>())
		{
			btnClick.AddComponent<ButtonScalingAnimation>();
		}
		btnClick.GetComponent<ButtonScalingAnimation>().OnButtonClick();

	}

	/// <summary>
	/// RateMe_Faded fades to 0.6 alpha as a dim layer. The popup and yes button arrive at a 0.1
	/// second delay, and No arrives later at 2 seconds.
	/// </summary>
	void EntryAnimation()
	{
		GoatMenuHandler.Instance.isPopUpEnable = true;

		iTween.FadeTo(RateMe_Faded,iTween.Hash("a",0.6f,"time",0.5f,"delay",0));
		iTween.MoveTo(RateMe_Popup,iTween.Hash("position",new Vector3(0.25f,0.28f,101)
		                                             ,"time",0.35f,"delay",0.1f,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo(RateMe_yes,iTween.Hash("position",new Vector3(0.4f,0.31f,102)
		                                           ,"time",0.35f,"delay",0.1f,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo(RateMe_No,iTween.Hash("position",new Vector3(0.66f,0.61f,102)
		                                           ,"time",0.35f,"delay",2f,"easetype",iTween.EaseType.easeOutBack));

	}

	/// <summary>
	/// All pieces move to y -1.5, below the 0 to 1 range of the entry positions. Only the No
	/// button's tween carries the completion callback.
	/// </summary>
	void ExitAnimation()
	{
		GoatMenuHandler.Instance.isPopUpEnable = false;


		iTween.FadeTo(RateMe_Faded,iTween.Hash("a",0f,"time",0.5f,"delay",0));
		iTween.MoveTo(RateMe_Popup,iTween.Hash("position",new Vector3(0.25f,-1.5f,101)
		                                             ,"time",0.35f,"delay",0.1f,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo(RateMe_yes,iTween.Hash("position",new Vector3(0.4f,-1.5f,102)
		                                           ,"time",0.35f,"delay",0.1f,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo(RateMe_No,iTween.Hash("position",new Vector3(0.66f,-1.5f,102)
		                                          ,"time",0.35f,"delay",0.1f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","OnExitAnimationComplete","oncompletetarget",gameObject));

	}

	void OnExitAnimationComplete()
	{
		gameObject.SetActive(false);
		
	}

}
