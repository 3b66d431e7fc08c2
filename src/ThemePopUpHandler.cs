/*
 * Drives the theme pop-up. On activation, three objects slide in through iTween with a 0.05 s
 * stagger, and GoatMenuHandler's isPopUpEnable is raised. Escape or a click on the close or buy
 * button slides them out together, and the completion callback clears the flag and deactivates the
 * object. Clicks are hit-tested in screen pixels against each button's GUITexture rect.
 */
using UnityEngine;

public class ThemePopUpHandler : MonoBehaviour {
	[SerializeField]
	GameObject mg_ALL_THEMES;
	
	[SerializeField]
	GameObject mg_CloseBtn;
	
	[SerializeField]
	GameObject mg_BuyButton;
	
	float delay = 0.2f;
	
	void OnEnable(){
		EntryAnimation ();
	}
	
	void Update ()
	{
		
		// There is no open-state check here, so every press calls ExitAnimation again.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			ExitAnimation ();
		}
		
		if(Input.GetMouseButtonDown(0)){
			InputHandler(Input.mousePosition);
		}
		
	}
	
	void InputHandler(Vector2 position)
	{
		
		// Both checks run independently with no else, and either one starts the exit.
		if(mg_CloseBtn.GetComponent<GUITexture>().GetScreenRect().Contains(position))
		{
			OnButtonClick(mg_CloseBtn);
			
			ExitAnimation ();
		}
		if(mg_BuyButton.GetComponent<GUITexture>().GetScreenRect().Contains(position))
		{
			OnButtonClick(mg_BuyButton);
			
			Debug.Log("Request To Buy");
			ExitAnimation ();
		}
	}
	
	void OnButtonClick(GameObject btnClick){
		// Adds the scaling component the first time a button is clicked and reuses it afterwards.
		if(!btnClick.GetComponent<ButtonScalingAnimation>()){
			btnClick.AddComponent<ButtonScalingAnimation>();		
		}
		btnClick.GetComponent<ButtonScalingAnimation>().OnButtonClick();
	}
	
	void EntryAnimation()
	{	


		GoatMenuHandler.Instance.isPopUpEnable = true;
		
		// The panel moves at 0.1 s, the close button at 0.15 s and the buy button at 0.2 s. Each
		// tween lasts 0.35 s, so all are in place by 0.55 s.
		delay = 0.1f;
		
		iTween.MoveTo(mg_ALL_THEMES,iTween.Hash("position",new Vector3(0.35f,0.35f,10f),"time",0.35f,
		                                        "delay",delay,
		                                        "easetype",iTween.EaseType.easeOutBack));
		
		delay += 0.05f;
		iTween.MoveTo(mg_CloseBtn,iTween.Hash("position",new Vector3(0.59f,0.7f,15f),"time",0.35f,
		                                         "delay",delay,
		                                         "easetype",iTween.EaseType.easeOutBack));
		
		delay += 0.05f;
		iTween.MoveTo(mg_BuyButton,iTween.Hash("position",new Vector3(0.46f,0.28f,15f),"time",0.35f,
		                                          "delay",delay,
		                                          "easetype",iTween.EaseType.easeOutBack));
		
	}
	
	
	void ExitAnimation()
	{
		// All three start at once with the same length, so the buy button's callback fires at 0.35
		// s, when every tween has ended. The panel and the close button go to y 1, the buy button
		// to y -1.
		delay = 0f;
		iTween.MoveTo(mg_ALL_THEMES,iTween.Hash("position",new Vector3(0.35f,1f,10f),"time",0.35f,
		                                        "delay",delay,
		                                        "easetype",iTween.EaseType.easeOutBack));
		
		iTween.MoveTo(mg_CloseBtn,iTween.Hash("position",new Vector3(0.59f,1f,15f),"time",0.35f,
		                                         "delay",delay,
		                                         "easetype",iTween.EaseType.easeOutBack));
		
		iTween.MoveTo(mg_BuyButton,iTween.Hash("position",new Vector3(0.46f,-1f,15f),"time",0.35f,
		                                          "delay",delay,
		                                          "easetype",iTween.EaseType.easeOutBack,
		                                          "oncomplete", "OnExitAnimationComplete",
		                                          "oncompletetarget", this.gameObject));
	}
	
	void OnExitAnimationComplete()
	{
		// Cleared here, not when the exit starts, so the page's Escape in the same frame still
		// sees the pop-up open.
		GoatMenuHandler.Instance.isPopUpEnable = false;
		this.gameObject.SetActive (false);
	}
}
