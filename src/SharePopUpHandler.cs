/*
 * Slides the share popup in on enable and slides it out on Escape or when the share button or
 * FBBtn is tapped; a tap plays a press animation first. Entry and exit set the menu handler's
 * isPopUpEnable flag. The exit's last tween deactivates the object, so the next enable replays the
 * entry.
 */
using UnityEngine;

public class SharePopUpHandler : MonoBehaviour
{
	[SerializeField] private GameObject SharePopUp = null;
	[SerializeField] private GameObject ShareBtn = null;
	[SerializeField] private GameObject FBBtn = null;
	[SerializeField] private GameObject Fade = null;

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
	/// Both rectangle checks run against the click position in pixels. Each hit plays the press
	/// animation and then starts the exit.
	/// </summary>
	void InputHandler(Vector2 position)
	{
		if(FBBtn.GetComponent<GUITexture>().GetScreenRect().Contains(position))
		{
			OnButtonClick(FBBtn);
			ExitAnimation();
			Debug.Log("FB BTN");
		}
		if(ShareBtn.GetComponent<GUITexture>().GetScreenRect().Contains(position))
		{
			OnButtonClick(ShareBtn);
			ExitAnimation();
			Debug.Log("SHARE BTN");
		}
	}

	void OnButtonClick(GameObject btnClick)
	{
		if(!btnClick.GetComponent<ButtonScalingAnimation>())
		{
			btnClick.AddComponent<ButtonScalingAnimation>();
		}
		btnClick.GetComponent<ButtonScalingAnimation>().OnButtonClick();
	}

	/// <summary>
	/// Fade reaches 0.6 alpha as a dim layer. The popup, share button and FBBtn arrive at 0.1, 0.3
	/// and 0.5 second delays.
	/// </summary>
	void EntryAnimation()
	{
		GoatMenuHandler.Instance.isPopUpEnable = true;

		iTween.FadeTo(Fade,iTween.Hash("a",0.6f,"time",0.5f,"delay",0));
		iTween.MoveTo(SharePopUp,iTween.Hash("position",new Vector3(0.25f,0.28f,101)
		                                         ,"time",0.35f,"delay",0.1f,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo(ShareBtn,iTween.Hash("position",new Vector3(0.3f,0.28f,102)
		                                       ,"time",0.35f,"delay",0.3f,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo(FBBtn,iTween.Hash("position",new Vector3(0.51f,0.29f,102)
		                                   ,"time",0.35f,"delay",0.5f,"easetype",iTween.EaseType.easeOutBack));
		
	}

	/// <summary>
	/// Every piece moves to y -1.5 with a 0.1 second delay, and only FBBtn's tween calls
	/// OnExitAnimationComplete.
	/// </summary>
	void ExitAnimation()
	{
		GoatMenuHandler.Instance.isPopUpEnable = false;
		iTween.FadeTo(Fade,iTween.Hash("a",0f,"time",0.5f,"delay",0));
		iTween.MoveTo(SharePopUp,iTween.Hash("position",new Vector3(0.25f,-1.5f,101)
		                                         ,"time",0.35f,"delay",0.1f,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo(ShareBtn,iTween.Hash("position",new Vector3(0.3f,-1.5f,102)
		                                       ,"time",0.35f,"delay",0.1f,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo(FBBtn,iTween.Hash("position",new Vector3(0.51f,-1.5f,102)
		                                   ,"time",0.35f,"delay",0.1f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","OnExitAnimationComplete","oncompletetarget",gameObject));
		
	}

	void OnExitAnimationComplete()
	{
		gameObject.SetActive(false);
	}







}
