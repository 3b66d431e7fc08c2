using UnityEngine;

public class LoadingRotate : MonoBehaviour {
public float speed;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Rotates by speed degrees every frame, so the spin rate depends on the frame rate.
		transform.Rotate(0, 0, -speed);
	}
}
