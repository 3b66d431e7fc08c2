using UnityEngine;

public class TyreRotate : MonoBehaviour {

	public float speed;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// Not scaled by deltaTime, so speed is degrees per frame and the spin follows the frame
		// rate.
		transform.Rotate(0,0,-speed);
	}
}
