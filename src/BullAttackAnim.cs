using UnityEngine;

public class BullAttackAnim : MonoBehaviour {

	// Use this for initialization
	Animation anim;
	void Start () {

  anim = GetComponent<Animation>();

	}
	
	// Update is called once per frame
	void Update () {

	}
	/// <summary>
	/// Uses the Animation found in Start. A call that comes before Start has run has no Animation
	/// to play.
	/// </summary>
	public void Attackbtn()
	{
		anim.Play ("Attack");
	}
	
}
