using UnityEngine;

public class failbtns : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Retry()
	{
		// Retry always loads Village_Theme, whichever level failed.
		Application.LoadLevel ("Village_Theme");
		
	}

	public void Home()
	{
		Application.LoadLevel ("Menu");
	}
	
	public void More()
	{
		Debug.Log ("more....");
	}
}
