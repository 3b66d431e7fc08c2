/*
 * On Start, iTween pops both backgrounds and the title in from zero x and y scale, then eases the
 * four buttons to x scale 0.5.
 */
using UnityEngine;

public class storeanim : MonoBehaviour {

	public GameObject tittle;
	public GameObject goats;
	public GameObject noads;
	public GameObject restore;
	public GameObject home;
	public GameObject bg1;
	public GameObject bg2;

	void Start () 
	{
		iTween.ScaleFrom(tittle,iTween.Hash("x",0,"y",0,"delay",0.6,"easetype",iTween.EaseType.easeInOutSine));
		// Only x is given, so y and z keep their current scale.
		iTween.ScaleTo(goats,iTween.Hash("x",0.5f,"delay",1,"easetype",iTween.EaseType.easeInOutSine));
		iTween.ScaleTo(noads,iTween.Hash("x",0.5f,"delay",1.4,"easetype",iTween.EaseType.easeInOutSine));
		iTween.ScaleTo(restore,iTween.Hash("x",0.5f,"delay",1.4,"easetype",iTween.EaseType.easeInOutSine));
		iTween.ScaleTo(home,iTween.Hash("x",0.5f,"delay",1.4,"easetype",iTween.EaseType.easeInOutSine));
		// Order by delay: backgrounds at 0.2 s, title 0.6 s, goats 1 s, then noads, restore and
		// home together at 1.4 s.
		iTween.ScaleFrom(bg1,iTween.Hash("x",0,"y",0,"delay",0.2,"easetype",iTween.EaseType.easeInOutCirc));
		iTween.ScaleFrom(bg2,iTween.Hash("x",0,"y",0,"delay",0.2,"easetype",iTween.EaseType.easeInOutCirc));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
