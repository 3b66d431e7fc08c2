using UnityEngine;

public class enemy3movement : MonoBehaviour {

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
		
		
		journeyLength = Vector3.Distance(pointA.transform.position, pointB.transform.position);
	}
	
	// Update is called once per frame
	void Update () {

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


		// The trip ends when the fraction reaches 1, not on an exact zero distance.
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

			startTime = Time.time;
			
			
		}

	
	}
}
