/*
 * Shows one environment set by name, together with its two neighbouring sets, and hides the other
 * five of the eight.
 */
using UnityEngine;

public class EnvironmentController : MonoBehaviour {

	/// <summary>
	/// Found with FindObjectOfType on first access and then cached; it stays null if no
	/// EnvironmentController is in the scene.
	/// </summary>
	private static EnvironmentController _instance;

	/// <summary>
	/// Indexed 0 to 7, and every case touches all eight entries, so each slot must be assigned
	/// before a switch.
	/// </summary>
	public GameObject[] ENV_Sets = new GameObject[8];
	public static EnvironmentController Instance {
		get { 
			if (_instance == null) {
				_instance = FindObjectOfType<EnvironmentController> ();
			}
			return _instance;
		}
	}

	/// <summary>
	/// For example, ENV4 shows sets 4, 2 and 7 and hides 0, 1, 3, 5 and 6; a name matching no case
	/// changes nothing. The neighbour pairs are symmetric and form the ring 0-1-2-4-7-6-5-3-0.
	/// Moving from one set to a neighbour therefore leaves the two shared sets active.
	/// </summary>
	public void SetToActiveDeactive(string name)
	{
		switch(name)
		{
		case "ENV0":

			ENV_Sets[0].gameObject.SetActive(true);
			ENV_Sets[1].gameObject.SetActive(true);
			ENV_Sets[3].gameObject.SetActive(true);

			ENV_Sets[2].gameObject.SetActive(false);
			ENV_Sets[4].gameObject.SetActive(false);
			ENV_Sets[5].gameObject.SetActive(false);
			ENV_Sets[6].gameObject.SetActive(false);
			ENV_Sets[7].gameObject.SetActive(false);

			break;
		case "ENV1":
			ENV_Sets[1].gameObject.SetActive(true);
			ENV_Sets[0].gameObject.SetActive(true);
			ENV_Sets[2].gameObject.SetActive(true);

			ENV_Sets[3].gameObject.SetActive(false);
			ENV_Sets[4].gameObject.SetActive(false);
			ENV_Sets[5].gameObject.SetActive(false);
			ENV_Sets[6].gameObject.SetActive(false);
			ENV_Sets[7].gameObject.SetActive(false);
			break;
		case "ENV2":
			ENV_Sets[2].gameObject.SetActive(true);
			ENV_Sets[1].gameObject.SetActive(true);
			ENV_Sets[4].gameObject.SetActive(true);

			ENV_Sets[0].gameObject.SetActive(false);
			ENV_Sets[3].gameObject.SetActive(false);
			ENV_Sets[5].gameObject.SetActive(false);
			ENV_Sets[6].gameObject.SetActive(false);
			ENV_Sets[7].gameObject.SetActive(false);
			break;
		case "ENV3":
			ENV_Sets[3].gameObject.SetActive(true);
			ENV_Sets[0].gameObject.SetActive(true);
			ENV_Sets[5].gameObject.SetActive(true);

			ENV_Sets[1].gameObject.SetActive(false);
			ENV_Sets[2].gameObject.SetActive(false);
			ENV_Sets[4].gameObject.SetActive(false);
			ENV_Sets[6].gameObject.SetActive(false);
			ENV_Sets[7].gameObject.SetActive(false);
			break;
		case "ENV4":
			ENV_Sets[4].gameObject.SetActive(true);
			ENV_Sets[2].gameObject.SetActive(true);
			ENV_Sets[7].gameObject.SetActive(true);

			ENV_Sets[0].gameObject.SetActive(false);
			ENV_Sets[1].gameObject.SetActive(false);
			ENV_Sets[3].gameObject.SetActive(false);
			ENV_Sets[6].gameObject.SetActive(false);
			ENV_Sets[5].gameObject.SetActive(false);
			break;
		case "ENV5":
			ENV_Sets[5].gameObject.SetActive(true);
			ENV_Sets[3].gameObject.SetActive(true);
			ENV_Sets[6].gameObject.SetActive(true);

			ENV_Sets[0].gameObject.SetActive(false);
			ENV_Sets[1].gameObject.SetActive(false);
			ENV_Sets[2].gameObject.SetActive(false);
			ENV_Sets[4].gameObject.SetActive(false);
			ENV_Sets[7].gameObject.SetActive(false);
			break;
		case "ENV6":
			ENV_Sets[6].gameObject.SetActive(true);
			ENV_Sets[5].gameObject.SetActive(true);
			ENV_Sets[7].gameObject.SetActive(true);

			ENV_Sets[0].gameObject.SetActive(false);
			ENV_Sets[1].gameObject.SetActive(false);
			ENV_Sets[2].gameObject.SetActive(false);
			ENV_Sets[3].gameObject.SetActive(false);
			ENV_Sets[4].gameObject.SetActive(false);
			break;
		case "ENV7":
			ENV_Sets[7].gameObject.SetActive(true);
			ENV_Sets[4].gameObject.SetActive(true);
			ENV_Sets[6].gameObject.SetActive(true);

			ENV_Sets[0].gameObject.SetActive(false);
			ENV_Sets[1].gameObject.SetActive(false);
			ENV_Sets[2].gameObject.SetActive(false);
			ENV_Sets[3].gameObject.SetActive(false);
			ENV_Sets[5].gameObject.SetActive(false);
			break;
		}
	}

}
