using UnityEngine;

/// <summary>
/// Swipe input over a rect of the screen: a drag across it steps currentValue between 0 and
/// maxValue, one step for each partWidth pixels, and smoothValue eases toward currentValue.
/// </summary>
public class SwipeHandler : MonoBehaviour {

	private static SwipeHandler _instance = null;
	public static SwipeHandler SharedInstance {
		get {
			if(_instance == null) {
				_instance = FindObjectOfType(typeof(SwipeHandler)) as SwipeHandler;
				if(_instance == null)
					_instance = new GameObject("SwipeHandler").AddComponent<SwipeHandler>();
			}
			return _instance;
		}
	}

	public bool skipAutoSetup;
	// A click near the left or right edge of the rect steps one card without a drag.
	public bool clickEdgeToSwitch = true;
	public int NumberOfLevel;
	public int maxValue;
	public int partWidth = 1;
	public int startValue;
	public int currentValue;
	public float smoothValue;

	Rect mouseRect;
	bool isDragging;
	float dragStartX;

	void Start () {
		if(!skipAutoSetup)
			Setup();
	}

	public void SetMouseRect(Rect rect) {
		mouseRect = rect;
	}

	public void Setup() {
		currentValue = Mathf.Clamp(startValue, 0, maxValue);
		smoothValue = currentValue;
	}

	void Update () {
		Vector3 pos = Input.mousePosition;
		if(Input.GetMouseButtonDown(0) && mouseRect.Contains(pos)) {
			if(clickEdgeToSwitch && (pos.x < mouseRect.xMin + partWidth / 2 || pos.x > mouseRect.xMax - partWidth / 2))
				currentValue = Mathf.Clamp(currentValue + (pos.x < mouseRect.center.x ? -1 : 1), 0, maxValue);
			else {
				isDragging = true;
				dragStartX = pos.x;
			}
		}
		else if(isDragging && !Input.GetMouseButton(0)) {
			// Dragging to the left shows the next cards.
			isDragging = false;
			int steps = Mathf.RoundToInt((dragStartX - pos.x) / partWidth);
			currentValue = Mathf.Clamp(currentValue + steps, 0, maxValue);
		}
		smoothValue = Mathf.Lerp(smoothValue, currentValue, Time.deltaTime * 10f);
	}
}
