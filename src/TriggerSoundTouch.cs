using UnityEngine;

public class TriggerSoundTouch : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	/// <summary>
	/// Needs a collider; objects without an AudioSource stay silent.
	/// </summary>
	void OnMouseDown () {
				
		if(gameObject.GetComponent<AudioSource>()!=null)
			gameObject.GetComponent<AudioSource>().Play();
	}
}
