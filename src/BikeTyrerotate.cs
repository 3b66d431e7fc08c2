using UnityEngine;

public class BikeTyrerotate : MonoBehaviour {
	public float speed=0.25f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Rotates by speed degrees every frame, not every second, so the spin rate depends on the
		// frame rate.
		transform.Rotate (speed, 0, 0);
	}
}
