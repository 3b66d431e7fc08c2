/*
 * Entrance animation for the level fail panel. The title scales up from zero, and Retry, Home and
 * More rise from y = -1500, starting after 0.15, 0.35 and 0.55 s.
 */
using UnityEngine;

public class LevelFailAnim : MonoBehaviour {

	// Use this for initialization
	public GameObject Title,Retry,Home,More;
	void Start () {
		
		iTween.ScaleFrom(Title, iTween.Hash("x",0,"y",0,"delay", 0.05f ,"easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveFrom(Retry,iTween.Hash("y",-1500,"time", 1.5f,"delay", 0.15f , "easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveFrom(Home,iTween.Hash("y",-1500,"time", 1.5f,"delay", 0.35f , "easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveFrom(More,iTween.Hash("y",-1500,"time", 1.5f,"delay", 0.55f, "easetype", iTween.EaseType.easeInOutBack));
	}
	
}
