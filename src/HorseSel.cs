/*
 * A click handler for arrow objects named RArrow and LArrow. It tweens Horses along world x
 * between five slots 15 units apart, from 0 to -60. Each move takes 1.5 s with a back ease.
 */
using UnityEngine;

public class HorseSel : MonoBehaviour {

	// Use this for initialization	
	public GameObject Horses;
	void Start () {
	
	}
	

	/// <summary>
	/// OnMouseDown needs a collider on this object. The branch is chosen by the GameObject's name,
	/// so a renamed arrow does nothing.
	/// </summary>
	void OnMouseDown () {
		if (this.gameObject.name == "RArrow") {

			Debug.Log("Rarrow");			
			// This reads world position, not local. Clicks during the 1.5 s tween are ignored, as
			// are RArrow at -60 and LArrow at 0, because x must sit exactly on a slot.
			if(Horses.transform.position.x == 0)
			{ iTween.MoveTo(Horses, iTween.Hash("x", -15,"time", 1.5f,"easetype", iTween.EaseType.easeInOutBack));}
			else if(Horses.transform.position.x == -15)
			{ iTween.MoveTo(Horses, iTween.Hash("x", -30,"time", 1.5f,"easetype", iTween.EaseType.easeInOutBack));}
			else if(Horses.transform.position.x == -30)
			{ iTween.MoveTo(Horses, iTween.Hash("x", -45,"time", 1.5f,"easetype", iTween.EaseType.easeInOutBack));}
			else if(Horses.transform.position.x == -45)
			{ iTween.MoveTo(Horses, iTween.Hash("x", -60,"time", 1.5f,"easetype", iTween.EaseType.easeInOutBack));}
		}
		if (this.gameObject.name == "LArrow") {
			
			
			Debug.Log("Larrow");
			if(Horses.transform.position.x == -15)
			{ iTween.MoveTo(Horses, iTween.Hash("x", 0,"time", 1.5f,"easetype", iTween.EaseType.easeInOutBack));}
			else if(Horses.transform.position.x == -30)
			{ iTween.MoveTo(Horses, iTween.Hash("x", -15,"time", 1.5f,"easetype", iTween.EaseType.easeInOutBack));}
			else if(Horses.transform.position.x == -45)
			{ iTween.MoveTo(Horses, iTween.Hash("x", -30,"time", 1.5f,"easetype", iTween.EaseType.easeInOutBack));}
			else if(Horses.transform.position.x == -60)
			{ iTween.MoveTo(Horses, iTween.Hash("x", -45,"time", 1.5f,"easetype", iTween.EaseType.easeInOutBack));}
		} 
	}
}
