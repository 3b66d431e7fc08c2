/*
 * Moves and turns the menu camera between page anchors placed in the scene. On the first run,
 * RequestToCameraMovement plays a long path tween and saves a PlayerPrefs flag, so later runs snap
 * straight to the menu anchor. rotateCameraBasedOnButtonClick stores the target page and a target
 * angle, which Update eases toward each frame. It also starts a position tween to that page's
 * anchor, keeping the camera's current height for every page except goat selection.
 * moveCameraOnGoatChange plays a named path forward or backward, depending on which goat index is
 * larger.
 */
using UnityEngine;

public class MenuPageCameraScript : MonoBehaviour {

	private static MenuPageCameraScript _instance = null;

	[SerializeField] private GameObject mg_SettingsPos = null;
	[SerializeField] private GameObject mg_MenuPos = null;
	[SerializeField] private GameObject mg_GoatSelectonStartPos = null;
	[SerializeField] private GameObject mg_ThemePos = null;
	[SerializeField] private GameObject mg_ModePos = null;
	[SerializeField] private GameObject mg_StorePos = null;
	public eCURRENTPAGE mNextPage = eCURRENTPAGE.Menu;
	private bool mb_Update = false;
	private Vector3 _newAngle = Vector3.zero;
	private Vector3 _newPos = Vector3.zero;

	/// <summary>
	/// Finds the component in the scene on first access and caches it; returns null if the scene
	/// has none.
	/// </summary>
	public static MenuPageCameraScript mInstance
	{
		get {
			if(_instance == null)
			{
				_instance = FindObjectOfType<MenuPageCameraScript>();
			}
			return _instance;
		}
	}


	/// <summary>
	/// Sets the shared animation flag to false first. A missing key reads as 0, so a fresh install
	/// takes the 15 second entry path and later calls snap to the menu anchor.
	/// </summary>
	public void RequestToCameraMovement()
	{
		GlobalVariables.g_bIsAnimationAvaliable = false;
		
		if(PlayerPrefs.GetInt("ISGameStart_Camera") == 0)
		{
			iTween.MoveTo(gameObject, iTween.Hash("path",iTweenPath.GetPath("InitialEntryAnimation"), "time",15f,"orienttopath",true));
			PlayerPrefs.SetInt("ISGameStart_Camera",1);
		}
		else
			
		{
			gameObject.transform.position = mg_MenuPos.transform.position;
			gameObject.transform.rotation = mg_MenuPos.transform.rotation;
		}

	}

	void Update () {
		if(mb_Update)
		{

			// Using Time.deltaTime as t closes a fraction of the gap each frame, so the angle
			// approaches the target without landing on it. The turn goes through rotations, so a
			// yaw that crosses 0 or 360 takes the short way. Within this class mb_Update is only
			// ever set true.
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(_newAngle), Time.deltaTime);
		}
	}


	public void rotateCameraBasedOnButtonClick(Vector3 rotation, eCURRENTPAGE _page)
	{
		mNextPage = _page;
		mb_Update = true;
		// The target angle is relative to the current facing. For example, a yaw of 30 with
		// rotation (0,-30,0) gives 0. Goat selection replaces it below with its anchor's absolute
		// angle.
		_newAngle = transform.eulerAngles + rotation;
		// Removing any running tween first stops an earlier move or the entry path from competing
		// with the new one.
		if(gameObject.GetComponent<iTween>())
		{
			Destroy(gameObject.GetComponent<iTween>());
		}

		switch(mNextPage)
		{
		case eCURRENTPAGE.Settings:
			_newPos = new Vector3(mg_SettingsPos.transform.position.x, transform.position.y, mg_SettingsPos.transform.position.z);
			break;
		case eCURRENTPAGE.Menu:
			_newPos = new Vector3(mg_MenuPos.transform.position.x, transform.position.y, mg_MenuPos.transform.position.z);
			break;
		case eCURRENTPAGE.Mode:
			_newPos = new Vector3(mg_ModePos.transform.position.x, transform.position.y, mg_ModePos.transform.position.z);
			break;
		case eCURRENTPAGE.Theme:
			_newPos = new Vector3(mg_ThemePos.transform.position.x, transform.position.y, mg_ThemePos.transform.position.z);
			break;
		case eCURRENTPAGE.Store:
			_newPos = new Vector3(mg_StorePos.transform.position.x, transform.position.y, mg_StorePos.transform.position.z);
			break;
		case eCURRENTPAGE.GoatSelection:
			_newPos = mg_GoatSelectonStartPos.transform.position;
			_newAngle = mg_GoatSelectonStartPos.transform.eulerAngles;
			break;
		}

		iTween.MoveTo(gameObject,iTween.Hash("position",_newPos,"time",2.5f,"easetype",iTween.EaseType.easeOutQuart));
	}

	public void moveCameraOnGoatChange(int prevGoat, int nextGoatID)
	{
		string lPathId = "CameraFocusOnGoat" + nextGoatID;

		// A forward move plays the new goat's path, and a backward move plays the previous goat's
		// path in reverse, so going from 3 to 2 reverses path 3. Equal indices start no tween, and
		// then no completion callback fires.
		if(prevGoat < nextGoatID)
		{
			iTween.MoveTo(gameObject, iTween.Hash("path",iTweenPath.GetPath(lPathId), "time",3.5f,"easetype",iTween.EaseType.easeOutSine,"oncomplete","EanbleTouchAfterAniamtion","oncompletetarget",gameObject));
		}
		else if(prevGoat > nextGoatID)
		{
			lPathId = "CameraFocusOnGoat" + prevGoat;
			iTween.MoveTo(gameObject, iTween.Hash("path",iTweenPath.GetPathReversed(lPathId),"time",3.5f,"easetype",iTween.EaseType.easeOutSine,"oncomplete","EanbleTouchAfterAniamtion","oncompletetarget",gameObject));
		}

	}

	/// <summary>
	/// Runs from the path tweens' oncomplete and sets the shared flag to false.
	/// </summary>
	public void EanbleTouchAfterAniamtion()
	{
		GlobalVariables.g_bIsAnimationAvaliable = false;
	}



}
