using UnityEngine;

public class carmove : MonoBehaviour {
	public Transform target;
	public  float speed;
	// Update is called once per frame
	void Update () {

		// speed is in units per second. target is read every frame, so a moving target is
		// followed.
		float step = speed * Time.deltaTime;

		// MoveTowards stops at target without overshooting.
		transform.position = Vector3.MoveTowards(transform.position, target.position, step);



	
	}
}
