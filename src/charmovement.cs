using UnityEngine;

/// <summary>
/// Walks Charecter back and forth between pointA and pointB at a constant speed, turning it at each
/// end.
/// </summary>
public class charmovement : MonoBehaviour {

	public float speed;

	public GameObject Charecter;
	public GameObject pointA;
	public GameObject pointB;

	public bool reverseMove=false;

	private float startTime;
	private float journeyLength;


	void Start () {
		// Keep a note of the time the movement started.
		startTime = Time.time;
		
		// Calculate the journey length.
		journeyLength = Vector3.Distance(pointA.transform.position, pointB.transform.position);
	}

	
	// Update is called once per frame
	void Update () {



		// Distance moved = time * speed.
		float distCovered = (Time.time - startTime) * speed;
		
		// Fraction of journey completed = current distance divided by total distance.
		float fracJourney = distCovered / journeyLength;
		
		// Set our position as a fraction of the distance between the markers.
		if (reverseMove == true) {
			// Lerp clamps the fraction to 1, so the object stops exactly on the end point once the
			// journey time has passed.
			transform.position = Vector3.Lerp (pointB.transform.position, pointA.transform.position, fracJourney);
		} else {
			transform.position = Vector3.Lerp (pointA.transform.position, pointB.transform.position, fracJourney);
		}
		
		// The trip ends when the fraction reaches 1, not on an exact zero distance, which rounding can
		// miss and which the first frame, still on pointA, would meet. Resetting startTime restarts
		// the fraction at 0 for the return trip, and the rotation faces the new direction.
		if (fracJourney >= 1f) {
			if(reverseMove == true){
				Charecter.transform.rotation = Quaternion.Euler(0f,90f,0f);
				reverseMove = false;
			} else {
				Charecter.transform.rotation = Quaternion.Euler(0f,-90f,0f);
				reverseMove = true;
			}
			startTime = Time.time;
		}
	}
}
