using UnityEngine;

/// <summary>
/// Store buttons. Home loads the menu scene, and every other handler only writes a log line.
/// </summary>
public class storebtns : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void Home()
	{
		// The scene name must match the build settings.
		Application.LoadLevel("Menu");
	}

	public void Restore()
	{
		Debug.Log ("Restore...");
	}

	public void Noads()
	{
		Debug.Log ("noads...");
	}
	public void Levels()
	{
		Debug.Log ("Levels...");
	}

	public void All()
	{
		Debug.Log ("Unlockall...");
	}

	public void Goats()
	{
		Debug.Log ("goats...");
	}
}
