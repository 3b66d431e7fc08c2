using UnityEngine;

/// <summary>
/// Holds no behaviour; both Unity callbacks are empty.
/// </summary>
public class winanim : MonoBehaviour 
{
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
