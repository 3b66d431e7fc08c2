/*
 * On Start, iTween grows the title and both arrows in from zero x and y scale, and eases home and
 * more to x scale 0.5 after a 1 s delay.
 */
using UnityEngine;

public class goatselanim : MonoBehaviour {

	public GameObject tittle;
	public GameObject home;
	public GameObject more;

	public GameObject ar1;
	public GameObject ar2;


	void Start () 
	{
		iTween.ScaleFrom(tittle,iTween.Hash("x",0,"y",0,"delay",0.6,"easetype",iTween.EaseType.easeInOutSine));
		// Only x is given, so y and z keep their current scale.
		iTween.ScaleTo(home,iTween.Hash("x",0.5f,"delay",1,"easetype",iTween.EaseType.easeInOutSine));
		iTween.ScaleTo(more,iTween.Hash("x",0.5f,"delay",1,"easetype",iTween.EaseType.easeInOutSine));
		iTween.ScaleFrom(ar1,iTween.Hash("x",0,"y",0,"delay",0.8,"easetype",iTween.EaseType.easeInOutCirc));
		iTween.ScaleFrom(ar2,iTween.Hash("x",0,"y",0,"delay",0.8,"easetype",iTween.EaseType.easeInOutCirc));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
