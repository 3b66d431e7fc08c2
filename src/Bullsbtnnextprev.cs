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
		
		GameObject obj;
		obj = GameObject.Find("Bulls");
		
		if(obj.transform.localPosition.x == 0)
		{ iTween.MoveTo(obj, iTween.Hash("x", -15,"time", 0.5f, "delay", 0.1f,"islocal",true,"easetype", iTween.EaseType.linear));}
		else if(obj.transform.localPosition.x == -15)
		{ iTween.MoveTo(obj, iTween.Hash("x", -30,"time", 0.5f, "delay", 0.1f,"islocal",true,"easetype", iTween.EaseType.linear));}
		else if(obj.transform.localPosition.x == -30)
		{ iTween.MoveTo(obj, iTween.Hash("x", -45,"time", 0.5f, "delay", 0.1f,"islocal",true,"easetype", iTween.EaseType.linear));}
		else if(obj.transform.localPosition.x == -45)
		{ iTween.MoveTo(obj, iTween.Hash("x", -60,"time", 0.5f, "delay", 0.1f,"islocal",true,"easetype", iTween.EaseType.linear));}
	
	}
	
	public void Bullprev()
	{

		GameObject obj;
		obj = GameObject.Find("Bulls");
		
		if(obj.transform.localPosition.x == -15)
		{ iTween.MoveTo(obj, iTween.Hash("x", 0,"time", 0.5f, "delay", 0.1f,"islocal",true,"easetype", iTween.EaseType.linear));}
		if(obj.transform.localPosition.x == -30)
		{ iTween.MoveTo(obj, iTween.Hash("x", -15,"time", 0.5f, "delay", 0.1f,"islocal",true,"easetype", iTween.EaseType.linear));}
		if(obj.transform.localPosition.x == -45)
		{ iTween.MoveTo(obj, iTween.Hash("x", -30,"time", 0.5f, "delay", 0.1f,"islocal",true,"easetype", iTween.EaseType.linear));}
		if(obj.transform.localPosition.x == -60)
		{ iTween.MoveTo(obj, iTween.Hash("x", -45,"time", 0.5f, "delay", 0.1f,"islocal",true,"easetype", iTween.EaseType.linear));}
	
	}

}
