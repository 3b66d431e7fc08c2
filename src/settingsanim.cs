/*
 * On Start, iTween pops both backgrounds and the title in from zero x and y scale, then eases
 * sound, home and more to x scale 0.5 one after another.
 */
using UnityEngine;

public class settingsanim : MonoBehaviour {

	public GameObject tittle;
	public GameObject sound;
	public GameObject home;
	public GameObject more;
	public GameObject bg1;
	public GameObject bg2;

	void Start () 
	{
		iTween.ScaleFrom(tittle,iTween.Hash("x",0,"y",0,"delay",0.6,"easetype",iTween.EaseType.easeInOutSine));
		iTween.ScaleTo(sound,iTween.Hash("x",0.5f,"delay",1.4,"easetype",iTween.EaseType.easeInOutSine));
		iTween.ScaleTo(home,iTween.Hash("x",0.5f,"delay",1,"easetype",iTween.EaseType.easeInOutSine));
		iTween.ScaleTo(more,iTween.Hash("x",0.5f,"delay",1.8,"easetype",iTween.EaseType.easeInOutSine));
		// Order by delay: backgrounds at 0.2 s, title 0.6 s, home 1 s, sound 1.4 s, more 1.8 s.
		iTween.ScaleFrom(bg1,iTween.Hash("x",0,"y",0,"delay",0.2,"easetype",iTween.EaseType.easeInOutCirc));
		iTween.ScaleFrom(bg2,iTween.Hash("x",0,"y",0,"delay",0.2,"easetype",iTween.EaseType.easeInOutCirc));
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
