/*
 * Mode selection entrance animation. The title grows from zero with an elastic ease over 1.5 s,
 * while after 0.4 s Career and Home slide in from x = -10 and FreePlay from x = 10.
 */
using UnityEngine;

public class ModeSelAnim : MonoBehaviour {

	// Use this for initialization
	public GameObject Title,Career,FreePlay,Home;
	void Start () {

		iTween.ScaleFrom(Title,iTween.Hash("x",0,"y",0 ,"time" , 1.5f, "easetype", iTween.EaseType.easeInOutElastic));
		iTween.MoveFrom(Career,iTween.Hash("x",-10,"time", 1.5f,"delay",0.4f , "easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveFrom(FreePlay,iTween.Hash("x",10,"time", 1.5f,"delay",0.4f , "easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveFrom(Home,iTween.Hash("x",-10,"time", 1.5f,"delay",0.4f , "easetype", iTween.EaseType.easeInOutBack));

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
