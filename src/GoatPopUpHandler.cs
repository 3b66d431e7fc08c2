/*
 * Slides a pop-up of goat art with close and buy buttons onto the screen each time the object is
 * enabled, and slides it off again on Escape or on a click on either button. GoatMenuHandler's
 * isPopUpEnable flag is raised when the entry starts and lowered only once the exit tween
 * finishes. The object then deactivates itself, so the next enable replays the entry.
 */
using UnityEngine;

public class GoatPopUpHandler : MonoBehaviour
{
	[SerializeField]
	private GameObject mg_ALL_GOATS;
	[SerializeField]
	private GameObject mg_CloseBtn;
	[SerializeField]
	private GameObject mg_BuyButton;

	private float delay = 0.2f;

	void OnEnable()
	{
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

	void InputHandler(Vector2 position)
	{
		// Clicks are hit-tested against each button's GUITexture screen rectangle, and a click
		// outside both does nothing.
		if (mg_CloseBtn.GetComponent<GUITexture>().GetScreenRect().Contains(position))
		{
			OnButtonClick(mg_CloseBtn);
			ExitAnimation();
		}
		if (mg_BuyButton.GetComponent<GUITexture>().GetScreenRect().Contains(position))
		{
			OnButtonClick(mg_BuyButton);
			ExitAnimation();
			Debug.Log("Request To Buy");
		}

	}
	void OnButtonClick(GameObject btnClick)
	{
		// ButtonScalingAnimation is added on the first press, so each button keeps its own press
		// effect from then on.
		if (!btnClick.GetComponent<ButtonScalingAnimation>())
			btnClick.AddComponent<ButtonScalingAnimation>();
		btnClick.GetComponent<ButtonScalingAnimation>().OnButtonClick();
	}


	void EntryAnimation()
	{
		GoatMenuHandler.Instance.isPopUpEnable = true;
		delay = 0.1f;

		//all Goats img AnimateIn
		iTween.MoveTo(mg_ALL_GOATS,iTween.Hash("position",new Vector3(0.35f,0.35f,10f),"time",0.35f,"delay",delay,"easetype",iTween.EaseType.easeOutBack));
		// The starts are staggered: the goats at 0.1 s, the close button at 0.15 s and the buy
		// button at 0.2 s.
		delay += 0.05f;
		iTween.MoveTo(mg_CloseBtn,iTween.Hash("position",new Vector3(0.59f,0.7f,15f),"time",0.35f,"delay",delay,"easetype",iTween.EaseType.easeOutBack));
		delay += 0.05f;
		iTween.MoveTo(mg_BuyButton,iTween.Hash("position",new Vector3(0.46f,0.28f,15f),"time",0.35f,"delay",delay,"easetype",iTween.EaseType.easeOutBack));

	}
	void ExitAnimation()
	{
		delay = 0;
		iTween.MoveTo(mg_ALL_GOATS,iTween.Hash("position",new Vector3(0.35f,1f,10f),"time",0.35f,"delay",delay,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo(mg_CloseBtn,iTween.Hash("position",new Vector3(0.59f,1f,15f),"time",0.35f,"delay",delay,"easetype",iTween.EaseType.easeOutBack));
		// All three leave together with the same duration, so only the buy button's tween carries
		// the completion callback.
		iTween.MoveTo(mg_BuyButton,iTween.Hash("position",new Vector3(0.46f,-1f,15f),"time",0.35f,"delay",delay,"easetype",iTween.EaseType.easeOutBack,"oncomplete","OnExitAnimationComplete","oncompletetarget",this.gameObject));
	}
	void OnExitAnimationComplete()
	{
		// Cleared here, not when the exit starts, so the page's Escape in the same frame still
		// sees the pop-up open.
		GoatMenuHandler.Instance.isPopUpEnable = false;
		this.gameObject.SetActive(false);
	}

}
