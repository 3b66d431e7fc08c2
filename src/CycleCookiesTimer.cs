using UnityEngine;

public class CycleCookiesTimer : MonoBehaviour {
	public float interval=5;
	public Cubemap[] cookies;
	float t;
	int i;
	
	// Use this for initialization
	void Start () {
		gameObject.GetComponent<Light>().cookie = cookies[0];
		t=interval;
	}
	
	// Update is called once per frame
	void Update () {
		t-=Time.deltaTime;
		if(t>0) return;
		
		i++;
		// Wraps to the first cookie; Start already needs cookies to hold at least one entry.
		if(i >= cookies.Length) i=0;
		gameObject.GetComponent<Light>().cookie = cookies[i];
		
		t = interval;
	}
}
