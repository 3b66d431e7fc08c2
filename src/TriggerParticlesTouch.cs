using UnityEngine;

public class TriggerParticlesTouch : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Needs a collider on this object; each click restarts the particles and plays any sound.
	/// </summary>
	void OnMouseDown () {
		gameObject.GetComponent<ParticleSystem>().Stop();
		gameObject.GetComponent<ParticleSystem>().Play();
		
		if(gameObject.GetComponent<AudioSource>()!=null)
			gameObject.GetComponent<AudioSource>().Play();
	}
}
