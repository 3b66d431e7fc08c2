using UnityEngine;

public class goatrotat : MonoBehaviour {

	public float speed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Scaled by deltaTime, so speed is degrees per second about Y.
		transform.Rotate(0,speed * Time.deltaTime,0);
	}
}
