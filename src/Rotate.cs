using UnityEngine;

public class Rotate : MonoBehaviour {
	public float speed;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Spins about local Y at speed degrees per second, whatever the frame rate.
		transform.Rotate(new Vector3(0, speed*Time.deltaTime, 0));
	}
}
