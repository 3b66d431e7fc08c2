using UnityEngine;

/// <summary>
/// Patrols between pointA and pointB, turning Charecter around at each end.
/// </summary>
public class car2movement : MonoBehaviour {
	
	public float speed;
	public GameObject Charecter;
	public GameObject pointA;
	public GameObject pointB;
	public bool reverseMove=false;
	private float startTime;
	private float journeyLength;

	// Use this for initialization
	void Start () {
		
		startTime = Time.time;
		
		
		// If the points coincide the length is 0, and fracJourney becomes infinite or NaN.
		journeyLength = Vector3.Distance(pointA.transform.position, pointB.transform.position);
	}
	
	// Update is called once per frame
	void Update () {

		// Example: speed 2, length 10, 3 s elapsed gives 6 covered and a fraction of 0.6. Lerp
		// clamps above 1, so the object never passes the end.
		float distCovered = (Time.time - startTime) * speed;
		
		
		float fracJourney = distCovered / journeyLength;
		
		if(reverseMove)
		{
			transform.position = Vector3.Lerp(pointB.transform.position,pointA.transform.position, fracJourney);
		}
		else
		{
			transform.position = Vector3.Lerp(pointA.transform.position,pointB.transform.position, fracJourney);
		}


		// The leg ends when the fraction reaches 1, not on an exact zero distance.
		if(fracJourney >= 1f)
			
		{
			if(reverseMove)
			{
				Charecter.transform.rotation=Quaternion.Euler(0,0,0);
				reverseMove=false;
				

			}
			else
			{
				Charecter.transform.rotation=Quaternion.Euler(0,180,0);
				reverseMove=true;
			}

			// Resetting the clock starts the next leg at fraction 0.
			startTime = Time.time;
			
			
		}

	
	}
}
