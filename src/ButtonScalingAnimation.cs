/*
 * Plays a quick grow-and-shrink pulse on a button with iTween. Awake stores the rest scale and a
 * larger target scale, 0.01 bigger in x and y, or 0.03 bigger when the object has a
 * SpriteRenderer. Both OnButtonClick overloads run the same pulse, and the one that takes a parent
 * also tells that parent when the pulse ends.
 */
using UnityEngine;

public class ButtonScalingAnimation : MonoBehaviour {
	
	private Vector3 scaleValue;
	private Vector3 newScaleValue;
	private GameObject ParentObject;
	// Use this for initialization
	void Awake () {
	
		scaleValue=transform.localScale;
				if(!GetComponent<SpriteRenderer>())
					newScaleValue = scaleValue+new Vector3(0.01f,0.01f,transform.localScale.z);
				else
					newScaleValue = scaleValue+new Vector3(0.03f,0.03f,transform.localScale.z);
	}
	
	public void OnButtonClick(GameObject ParentObj)
		{
		ParentObject = ParentObj;
		iTween.ScaleTo(this.gameObject,iTween.Hash("scale",newScaleValue,"time",0.1f,"easetype",iTween.EaseType.easeOutBack));
		// The shrink starts after 0.05 s, halfway through the 0.1 s grow. Its oncomplete calls
		// OnAnimationCompleteCallBack on this object.
		iTween.ScaleTo(this.gameObject,iTween.Hash("scale",scaleValue,"time",0.1f,"delay",0.05f,"easetype",iTween.EaseType.linear,"oncomplete","OnAnimationCompleteCallBack","oncompletetarget",this.gameObject));
		}
	
	public void OnButtonClick()
		{
		iTween.ScaleTo(this.gameObject,iTween.Hash("scale",newScaleValue,"time",0.1f,"easetype",iTween.EaseType.easeOutBack));
		iTween.ScaleTo(this.gameObject,iTween.Hash("scale",scaleValue,"time",0.1f,"delay",0.05f,"easetype",iTween.EaseType.linear));
		}	
	/// <summary>
	/// ParentObject is set only by the overload that takes it. The other overload adds no
	/// oncomplete, so this callback is not reached from it.
	/// </summary>
	public void OnAnimationCompleteCallBack()
		{
		ParentObject.SendMessage("ButtonClickAnimationComplete");
		}
}
