/*
 * Slides the object named Bulls between five local x slots, 15 units apart: 0, -15, -30, -45 and
 * -60. Each step is a linear iTween lasting 0.5 s after a 0.1 s delay.
 */
using UnityEngine;

public class Bullsbtnnextprev : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Bullnext()
	{
		
		// The object is looked up by name on each press, so the carousel root must be named
		// exactly Bulls.
		GameObject bulls = GameObject.Find("Bulls");
		
		// Only exact slot values match. A press while a tween is under way finds x between slots
		// and does nothing, and at -60 Next stops.
		if(bulls.transform.localPosition.x == 0)
		{ iTween.MoveTo(bulls, iTween.Hash("x", -15,"time", 0.5f, "delay", 0.1f,"islocal",true,"easetype", iTween.EaseType.linear));}
		else if(bulls.transform.localPosition.x == -15)
		{ iTween.MoveTo(bulls, iTween.Hash("x", -30,"time", 0.5f, "delay", 0.1f,"islocal",true,"easetype", iTween.EaseType.linear));}
		else if(bulls.transform.localPosition.x == -30)
		{ iTween.MoveTo(bulls, iTween.Hash("x", -45,"time", 0.5f, "delay", 0.1f,"islocal",true,"easetype", iTween.EaseType.linear));}
		else if(bulls.transform.localPosition.x == -45)
		{ iTween.MoveTo(bulls, iTween.Hash("x", -60,"time", 0.5f, "delay", 0.1f,"islocal",true,"easetype", iTween.EaseType.linear));}
	
	}
	
	public void Bullprev()
	{

		GameObject bulls = GameObject.Find("Bulls");
		
		// At x = 0 no branch matches, so Prev stops at the first slot. Because of the 0.1 s delay,
		// x has not changed yet within this call, so only one of these separate ifs matches.
		if(bulls.transform.localPosition.x == -15)
		{ iTween.MoveTo(bulls, iTween.Hash("x", 0,"time", 0.5f, "delay", 0.1f,"islocal",true,"easetype", iTween.EaseType.linear));}
		if(bulls.transform.localPosition.x == -30)
		{ iTween.MoveTo(bulls, iTween.Hash("x", -15,"time", 0.5f, "delay", 0.1f,"islocal",true,"easetype", iTween.EaseType.linear));}
		if(bulls.transform.localPosition.x == -45)
		{ iTween.MoveTo(bulls, iTween.Hash("x", -30,"time", 0.5f, "delay", 0.1f,"islocal",true,"easetype", iTween.EaseType.linear));}
		if(bulls.transform.localPosition.x == -60)
		{ iTween.MoveTo(bulls, iTween.Hash("x", -45,"time", 0.5f, "delay", 0.1f,"islocal",true,"easetype", iTween.EaseType.linear));}
	
	}

}
