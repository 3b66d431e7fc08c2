using UnityEngine;

public class TriggerParticlesTimer : MonoBehaviour {
	public float delay;
	public float interval;
	float t;
	
	// Use this for initialization
	void Start () {
		t = delay;
	}
	
	// Update is called once per frame
	void Update () {
		t-=Time.deltaTime;
		if(t>0) return;
		
		// Stopping first restarts the burst even while the last one still plays.
		gameObject.GetComponent<ParticleSystem>().Stop();
		gameObject.GetComponent<ParticleSystem>().Play();
		
		if(gameObject.GetComponent<AudioSource>()!=null)
			gameObject.GetComponent<AudioSource>().Play();
		
		// First fires after delay, then every interval seconds.
		t = interval;
	}
}
