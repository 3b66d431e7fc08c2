using UnityEngine;

public class settingsbtns : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// Returns to the scene named "Menu".
	/// </summary>
	public void Home()
	{
		Application.LoadLevel("Menu");

	}

	/// <summary>
	/// Only writes a log line.
	/// </summary>
	public void More()
	{
		Debug.Log("More...");
	}
}
