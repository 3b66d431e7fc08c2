/*
 * Menu entrance animation. The title drops in from y = 1500 and the Play, store and more buttons
 * rise from y = -1500, starting after 0.15, 0.25, 0.35 and 0.45 s in that order.
 */
using UnityEngine;

public class MenuAnims : MonoBehaviour {

	// Use this for initialization
	public GameObject PlayBtn,more,store,title;
	void Awake()
	{
	}

	void Start () {
		iTween.MoveFrom(title,iTween.Hash("y",1500,"time", 0.05f,"delay",0.15f ,"easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveFrom(PlayBtn,iTween.Hash("y",-1500,"time", 0.05f,"delay",0.25f , "easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveFrom(more,iTween.Hash("y",-1500,"time", 0.5f,"delay",0.45f , "easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveFrom(store,iTween.Hash("y",-1500,"time", 0.25f,"delay",0.35f , "easetype", iTween.EaseType.easeInOutBack));
	}

}
