/*
 * Plays the store screen's entrance on start. The title grows from zero scale, and each button
 * slides from off-screen into the position the scene gave it, one after another.
 */
using UnityEngine;

public class StoreAnims : MonoBehaviour {
	
	public GameObject Title;


	public GameObject Home;
	public GameObject NoAds;
	public GameObject restore;
	public GameObject levels;
	public GameObject horses;
	public GameObject all;



	// Use this for initialization
	void Start () {
		
		iTween.ScaleFrom(Title, iTween.Hash("x", 0, "y", 0, "delay", 0.05f, "easetype",iTween.EaseType.easeInOutBack));

		// MoveFrom starts each object at x -1500 and tweens it back to its placed position. The
		// three buttons start 0.15 s apart.
		iTween.MoveFrom(levels, iTween.Hash( "x",-1500,"time",1.5f,"delay", 0.15f,"easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveFrom(horses, iTween.Hash( "x",-1500,"time",1.5f,"delay",0.3f,"easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveFrom(all, iTween.Hash( "x",-1500,"time",1.5f,"delay",0.45f,"easetype", iTween.EaseType.easeInOutBack));

		//first row complete


		iTween.MoveFrom(Home, iTween.Hash("y", -1500,"time",1.5f,"delay",0.65f,"easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveFrom(NoAds, iTween.Hash("y", -1500,"time",1.5f,"delay",0.85f,"easetype", iTween.EaseType.easeInOutBack));
		// Its 0.75 s delay makes restore start between Home and NoAds, whatever the line order.
		iTween.MoveFrom(restore, iTween.Hash("y", -1500,"time",1.5f,"delay",0.75f,"easetype", iTween.EaseType.easeInOutBack));

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
