/*
 * Entrance animation for the level complete panel. The title scales up from zero, and Next, Home
 * and More rise from y = -1500, starting after 0.15, 0.35 and 0.5 s.
 */
using UnityEngine;

public class LevelCompleteAnim : MonoBehaviour {

	// Use this for initialization
	public GameObject Title,Next,Home,More;
	void Start () {
		
		iTween.ScaleFrom(Title, iTween.Hash("x",0,"y",0,"delay", 0.05f ,"easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveFrom(Next,iTween.Hash("y",-1500,"time", 1.5f,"delay", 0.15f , "easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveFrom(Home,iTween.Hash("y",-1500,"time", 1.5f,"delay", 0.35f , "easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveFrom(More,iTween.Hash("y",-1500,"time", 1.5f,"delay", 0.5f,"easetype", iTween.EaseType.easeInOutBack));


	}
	
}
