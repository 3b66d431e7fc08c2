/*
 * On Start, iTween moves the title, next, prev, home and more in from y = -1500 to their placed
 * positions, in three staggered waves.
 */
using UnityEngine;

public class levelselanim : MonoBehaviour 
{
	public GameObject title;
	public GameObject next;
	public GameObject prev;
	public GameObject home;
	public GameObject more;

	void Start () 
	{
		// Title starts at 0.15 s and takes only 0.05 s; next and prev start at 0.3 s, home and
		// more at 0.45 s, each taking 0.25 s.
		iTween.MoveFrom(title,iTween.Hash("y",-1500,"time",0.05f,"delay",0.15f,"easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveFrom(next,iTween.Hash("y",-1500,"time",0.25f,"delay",0.3f,"easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveFrom(prev,iTween.Hash("y",-1500,"time",0.25f,"delay",0.3f,"easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveFrom(home,iTween.Hash("y",-1500,"time",0.25f,"delay",0.45f,"easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveFrom(more,iTween.Hash("y",-1500,"time",0.25f,"delay",0.45f,"easetype",iTween.EaseType.easeInOutBack));


	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

}
