/*
 * Plays the level-complete panel's entrance on start. The two backgrounds grow from zero at 0.2 s
 * and the title at 0.6 s. Then next, home and more have their x scale tweened to 0.5 at 1, 1.4 and
 * 1.8 s.
 */
using UnityEngine;

public class completeanim : MonoBehaviour {
	
	public GameObject tittle;
	public GameObject next;
	public GameObject home;
	public GameObject more;
	
	public GameObject bg1;
	public GameObject bg2;
	
	// Use this for initialization
	void Start () {
		
		iTween.ScaleFrom(tittle, iTween.Hash("x", 0, "y", 0, "delay", 0.6,"easetype",iTween.EaseType.easeInOutSine));
		
		iTween.ScaleTo(next, iTween.Hash( "x",0.5f,"delay",1, "easetype", iTween.EaseType.easeInOutSine));
		iTween.ScaleTo(home, iTween.Hash("x", 0.5f,"delay",1.4, "easetype", iTween.EaseType.easeInOutSine));
		iTween.ScaleTo(more, iTween.Hash("x", 0.5f,"delay",1.8,"easetype", iTween.EaseType.easeInOutSine));
		
		//first row complete
		iTween.ScaleFrom(bg1, iTween.Hash("x", 0, "y", 0, "delay", 0.2,"easetype",iTween.EaseType.easeInOutCirc));
		iTween.ScaleFrom(bg2, iTween.Hash("x", 0, "y", 0, "delay", 0.2,"easetype",iTween.EaseType.easeInOutCirc));
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
