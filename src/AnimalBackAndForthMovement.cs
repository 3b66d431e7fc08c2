using UnityEngine;

public class AnimalBackAndForthMovement : MonoBehaviour {
	
	#region vars
	public Transform[] waypoint;
	public float speed;
	public int currentWaypoint;
	public Transform _myTransform;
	public float playerDistance;
	// loop is true if the waypoints will loop
	private bool loop = true;
	#endregion

	#region monobehaviours
	// Use this for initialization
	void Start () {
		// _myTransform and transform refer to the same object.
		_myTransform=transform;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
			AutoWaypoint();
	}
	
	#endregion
	
	#region methods

	// this is an automatic waypointing setup
	// the loop bool will decide if waypoints loop or dont
	// if false, the object will stop at the last waypoint
	void AutoWaypoint()
	{
		
		// Waypoints are visited in order; after the last, the index returns to 0 on the next step.
		if(currentWaypoint< waypoint.Length)
		{
			Vector3 target = waypoint[currentWaypoint].position;
            // Flattening the target to the animal's own height keeps it turning and moving only
            // horizontally.
            target.y = transform.position.y;
			Vector3 moveDirection = target  - _myTransform.position;

			// Within 1 unit it snaps onto the waypoint and moves to the next one.
			if(moveDirection.magnitude < 1.0f)
			{
				
				_myTransform.position = target;
				currentWaypoint++;
			}
			else
			{
				
				_myTransform.LookAt(target);
				_myTransform.Translate(Vector3.forward * speed * Time.smoothDeltaTime);
			}
		}
		else if(loop)
		{
			
			currentWaypoint = 0;
		}
	}
	
	bool IsPlayerInRegion(float rArea)
	{
		if(playerDistance< rArea)
		{
			return true;
		}
		return false;
	}


	#endregion


}
