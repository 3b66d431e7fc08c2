// Stand-ins for the Simple Waypoint System movers hoMove and iMove: a script that walks its
// object through its waypoints at a fixed speed and loops; StartMove, Stop, Pause and Resume.
using UnityEngine;

public class hoMove : MonoBehaviour
{
	public Transform[] waypoints = new Transform[0];
	public float speed = 5f;
	public bool onStart;
	int m_Index;
	bool m_Moving;

	void Start() { if (onStart) StartMove(); }

	public void StartMove() { m_Index = 0; m_Moving = waypoints.Length > 0; }
	public void Stop() { m_Moving = false; m_Index = 0; }
	public void Pause() { m_Moving = false; }
	public void Resume() { m_Moving = waypoints.Length > 0; }

	void Update()
	{
		if (!m_Moving) return;
		Vector3 target = waypoints[m_Index].position;
		transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
		if (transform.position == target) m_Index = (m_Index + 1) % waypoints.Length;
		else transform.LookAt(target);
	}
}

/// <summary>The asset's second mover: moves like hoMove from the start while it is enabled.</summary>
public class iMove : hoMove
{
	iMove() { onStart = true; }
}
