using UnityEngine;

public class menubtns : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// Each handler loads a scene by name. The string must match a scene name in the build settings
	/// exactly.
	/// </summary>
	public void Play()
	{
		Application.LoadLevel ("GoatSelection");
	}

	public void Settings()
	{
		Application.LoadLevel ("Settings");
	}

	public void Store()
	{
		Application.LoadLevel ("Store");
	}
}
