/*
 * Animates the character-select screen in. The title and buttons rise from y -1500 with short,
 * staggered tweens. The saved unlock count then decides whether the lock overlays on characters 2
 * to 5 are hidden.
 */
using UnityEngine;

public class bullselectionanim : MonoBehaviour {

	public GameObject title;
	public GameObject next;
	
	public GameObject prev;
	public GameObject home;
	public GameObject more;

	public  GameObject Bull2Lock;
	public GameObject Bull3Lock;
	public GameObject Bull4Lock;
	public GameObject Bull5Lock;


	
	
	// Use this for initialization
	void Start () {
		
		iTween.MoveFrom(title, iTween.Hash( "y", -1500,"time",0.05f,"delay",0.15f,"easetype", iTween.EaseType.easeInOutBack));
		
		iTween.MoveFrom(next, iTween.Hash( "y",-1500,"time",0.5f,"delay",0.3f,"easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveFrom(prev, iTween.Hash("y", -1500,"time",0.25f,"delay",0.3f,"easetype", iTween.EaseType.easeInOutBack));
		
		//second row complete 
		iTween.MoveFrom(home, iTween.Hash( "y",-1500,"time",0.25f,"delay",0.45f,"easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveFrom(more, iTween.Hash("y", -1500,"time",0.25f,"delay",0.45f,"easetype", iTween.EaseType.easeInOutBack));


		// The locks are hidden only when the count is 5 or more. With a count of 2 to 4, each
		// overlay keeps the active state set in the scene.
		if(PlayerPrefs.GetInt("TotalCharectersUnlocked")>=	5)
		{
		Bull2Lock.SetActive (false);
		Bull3Lock.SetActive (false);
		Bull4Lock.SetActive (false);
		Bull5Lock.SetActive (false);
		}


	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
