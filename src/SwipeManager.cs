/*
 * Lays out a row of transforms along the x axis and slides them as the shared SwipeHandler's
 * smoothValue changes. Start sizes the handler from the array, OnEnable rewinds it to the first
 * position, and Update repositions every object each frame.
 */
using UnityEngine;

public class SwipeManager : MonoBehaviour {

    public float minXPos;
    float xDist;
    public Transform[] obj = new Transform[0];
    public float maxXPos = 115f;
    public int maxValue =3;

	private static SwipeManager _instance=null;
	public static SwipeManager SharedInstance {
		get {
			if(_instance==null) {
				_instance = FindObjectOfType(typeof(SwipeManager)) as SwipeManager;
			}
			return _instance;
		}
	}

	float swipeSmoothFactor=1f;
	// Use this for initialization
	void Start () {
        xDist = maxXPos - minXPos;

		SwipeHandler.SharedInstance.skipAutoSetup=true;
		SwipeHandler.SharedInstance.clickEdgeToSwitch=false;
		
		SwipeHandler.SharedInstance.SetMouseRect(ScaleController.scaledRect(0,145f,1280f,480f));
		SwipeHandler.SharedInstance.NumberOfLevel=obj.Length;
		
		// Example: five objects and maxValue 3 give the handler 2, a partWidth of 480 and a smooth
		// factor of 0.5; obj.Length must exceed maxValue or the integer division throws.
		SwipeHandler.SharedInstance.maxValue=SwipeHandler.SharedInstance.NumberOfLevel-maxValue;
		SwipeHandler.SharedInstance.partWidth=960/SwipeHandler.SharedInstance.maxValue;
		SwipeHandler.SharedInstance.Setup();
		swipeSmoothFactor=1f/SwipeHandler.SharedInstance.maxValue;
	}
	
	void OnEnable() {
		SwipeHandler.SharedInstance.startValue=0;
		SwipeHandler.SharedInstance.currentValue=0;
		SwipeHandler.SharedInstance.Setup();
	}

	// Update is called once per frame
	void Update () {
        
		for(int i=0;i<SwipeHandler.SharedInstance.NumberOfLevel;i++) {
			// Objects sit xDist times the factor apart, and the whole row shifts left by the same
			// amount per unit of smoothValue.
			obj[i].position=new Vector3(minXPos+i*(xDist*swipeSmoothFactor)-SwipeHandler.SharedInstance.smoothValue*swipeSmoothFactor*xDist,obj[i].position.y,obj[i].position.z);
		}
	}
}
