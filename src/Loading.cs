/*
 * Polls each frame until the scene named by levelName is fully streamed, then loads it after a
 * two-second delay. Update also advances the angle and min counters.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour
{
	public static int getLevelName;

	Rect wheelPosition;
	Vector2 wheelCenter;
	private GUITexture menuScreenButtonStrip;
	private GUITexture downStrip;
	/// <summary>
	/// This name is static, so another scene can set which scene this one loads before switching
	/// here.
	/// </summary>
	public static string levelName = "Loading";
	float min;
	float angle = 10.0f;
	Vector2 deltaPivot = Vector2.zero;
	Vector3 _homePos = new Vector3(0, 0.9f, 6);
	Vector3 _backPos = new Vector3(0, 0, 5);
	Vector3 _moreGamesPos = new Vector3(0.865f, 0.91f, 10);
	Vector3 _continuePos = new Vector3(0.82f, 0, 5);
	Vector3 _wheelPos = new Vector3(0.4f, 1.2f, 6);

	void Start()
	{
	}

	void Update()
	{		
		angle += 100 * Time.deltaTime;
		float f = Application.GetStreamProgressForLevel(levelName);

		if (min <= f)
		{
			min ++;
		}

		// Progress stays at 1 once it first gets there, so a new wait coroutine starts on every
		// later frame until the load happens.
		if (Application.GetStreamProgressForLevel(levelName) == 1)
		{
			StartCoroutine(wait());
		}

		if (Input.GetMouseButtonDown(0))
		{
			MovingControls(Input.mousePosition);
		}
	}

	private void MovingControls(Vector2 position)
	{
		
	}

	void OnGUI()
	{
		
		Matrix4x4 m = GUI.matrix;
		
		GUI.matrix = m;
	}

	IEnumerator wait()
	{
		yield return new WaitForSeconds(2);	
		Application.LoadLevel (levelName);
	}


}
