/*
 * Prepares the current level one second after the scene starts and keeps the game frozen behind a
 * help panel until Okbtn runs. SetTarget reads "CurrentLevel" from PlayerPrefs and sets
 * Time.timeScale to 0. It then activates the matching level object and help panel and moves all
 * five player objects to that level's spawn point. Okbtn is public; it restores timeScale to 1 and
 * hides every help panel. Okbtn therefore has to follow SetTarget: if it runs first, the later
 * SetTarget freezes time again and shows its panel.
 */
using UnityEngine;

public class VehicleSpawner1 : MonoBehaviour {

	// Use this for initialization

	public GameObject Player1;
	/// <summary>
	/// Player1 to Player5 are moved together in every branch, so it does not matter here which of
	/// them is active.
	/// </summary>
	public GameObject Player2;
	public GameObject Player3;
	public GameObject Player4;
	public GameObject Player5;

	/// <summary>
	/// Level1 to Level15, help1 to help15 and spawnPoint1 to spawnPoint15 pair by number with
	/// CurrentLevel values 1 to 15.
	/// </summary>
	public GameObject Level1;
	public GameObject Level2;
	public GameObject Level3;
	public GameObject Level4;
	public GameObject Level5;
	public GameObject Level6;
	public GameObject Level7;
	public GameObject Level8;
	public GameObject Level9;
	public GameObject Level10;
	
	public GameObject Level11;
	public GameObject Level12;
	public GameObject Level13;
	public GameObject Level14;
	public GameObject Level15;

	/// <summary>
	/// Every help field must be assigned. Okbtn calls SetActive on all fifteen, and an unassigned
	/// one throws, which stops the calls after it.
	/// </summary>
	public GameObject help1;
	public GameObject help2;
	public GameObject help3;
	public GameObject help4;
	public GameObject help5;
	public GameObject help6;
	public GameObject help7;
	public GameObject help8;
	public GameObject help9;
	public GameObject help10;
	
	public GameObject help11;
	public GameObject help12;
	public GameObject help13;
	public GameObject help14;
	public GameObject help15;
	
	/// <summary>
	/// Only each spawn point's position is read; its rotation is not copied to the players.
	/// </summary>
	public Transform spawnPoint1;
	public Transform spawnPoint2;
	public Transform spawnPoint3;
	public Transform spawnPoint4;
	public Transform spawnPoint5;
	public Transform spawnPoint6;
	public Transform spawnPoint7;
	public Transform spawnPoint8;
	public Transform spawnPoint9;
	public Transform spawnPoint10;
	public Transform spawnPoint11;
	public Transform spawnPoint12;
	public Transform spawnPoint13;
	public Transform spawnPoint14;
	public Transform spawnPoint15;



	void Start () {

		// Invoke runs on scaled time, so SetTarget runs one second of game time after Start. If
		// timeScale is already 0 when the scene starts, SetTarget does not fire.
		Invoke("SetTarget",1f);
	

	}

	void SetTarget()
	{
		// With timeScale at 0, Time.deltaTime is 0 and Time.time stops growing. As a result,
		// TimeManager's countdown and charmovement's back-and-forth motion pause until Okbtn sets
		// timeScale back to 1. This line runs before the level check, so a CurrentLevel outside 1
		// to 15 still freezes the game, with no help panel to dismiss.
		Time.timeScale = 0;
		//Level-1 Instatiate
		if(PlayerPrefs.GetInt("CurrentLevel") == 1)
		{

			// Each branch follows the same pattern: for CurrentLevel 1, Level1 and help1 are shown
			// and the players move to spawnPoint1. Each else-if test reads PlayerPrefs.GetInt
			// again, and every read returns the same value.
			Level1.gameObject.SetActive(true);
			help1.SetActive(true);
			// All five players are placed on the same point, so they overlap there.
			Player1.transform.position = spawnPoint1.transform.position;
			Player2.transform.position = spawnPoint1.transform.position;
			Player3.transform.position = spawnPoint1.transform.position;
			Player4.transform.position = spawnPoint1.transform.position;
			Player5.transform.position = spawnPoint1.transform.position;

		}
		
		else if (PlayerPrefs.GetInt("CurrentLevel") == 2)
		{

			Level2.gameObject.SetActive(true);
			help2.SetActive(true);
			Player1.transform.position = spawnPoint2.transform.position;
			Player2.transform.position = spawnPoint2.transform.position;
			Player3.transform.position = spawnPoint2.transform.position;
			Player4.transform.position = spawnPoint2.transform.position;
			Player5.transform.position = spawnPoint2.transform.position;
		}
		
		else if (PlayerPrefs.GetInt("CurrentLevel") == 3)
		{
			Level3.gameObject.SetActive(true);
			help3.SetActive(true);
			// Only level 3 also stores 3 under the key "spawnPoint1"; no other branch writes that
			// key.
			PlayerPrefs.SetInt("spawnPoint1",3);
			Player1.transform.position = spawnPoint3.transform.position;
			Player2.transform.position = spawnPoint3.transform.position;
			Player3.transform.position = spawnPoint3.transform.position;
			Player4.transform.position = spawnPoint3.transform.position;
			Player5.transform.position = spawnPoint3.transform.position;
		}
		
		else if (PlayerPrefs.GetInt("CurrentLevel") == 4)
		{

			Level4.gameObject.SetActive(true);
			help4.SetActive(true);
			Player1.transform.position = spawnPoint4.transform.position;
			Player2.transform.position = spawnPoint4.transform.position;
			Player3.transform.position = spawnPoint4.transform.position;
			Player4.transform.position = spawnPoint4.transform.position;
			Player5.transform.position = spawnPoint4.transform.position;
		}
		
		else if (PlayerPrefs.GetInt("CurrentLevel") == 5)
		{
			Level5.gameObject.SetActive(true);
			help5.SetActive(true);
			Player1.transform.position = spawnPoint5.transform.position;
			Player2.transform.position = spawnPoint5.transform.position;
			Player3.transform.position = spawnPoint5.transform.position;
			Player4.transform.position = spawnPoint5.transform.position;
			Player5.transform.position = spawnPoint5.transform.position;
		}
		
		else if (PlayerPrefs.GetInt("CurrentLevel") == 6)
		{

			Level6.gameObject.SetActive(true);
			help6.SetActive(true);
			Player1.transform.position = spawnPoint6.transform.position;
			Player2.transform.position = spawnPoint6.transform.position;
			Player3.transform.position = spawnPoint6.transform.position;
			Player4.transform.position = spawnPoint6.transform.position;
			Player5.transform.position = spawnPoint6.transform.position;
		}

		else if (PlayerPrefs.GetInt("CurrentLevel") == 7)
		{
			Level7.gameObject.SetActive(true);
			help7.SetActive(true);
			Player1.transform.position = spawnPoint7.transform.position;
			Player2.transform.position = spawnPoint7.transform.position;
			Player3.transform.position = spawnPoint7.transform.position;
			Player4.transform.position = spawnPoint7.transform.position;
			Player5.transform.position = spawnPoint7.transform.position;
		}


		else if (PlayerPrefs.GetInt("CurrentLevel") == 8)
		{
			Level8.gameObject.SetActive(true);
			help8.SetActive(true);
			Player1.transform.position = spawnPoint8.transform.position;
			Player2.transform.position = spawnPoint8.transform.position;
			Player3.transform.position = spawnPoint8.transform.position;
			Player4.transform.position = spawnPoint8.transform.position;
			Player5.transform.position = spawnPoint8.transform.position;
		}

		else if (PlayerPrefs.GetInt("CurrentLevel") == 9)
		{
			Level9.gameObject.SetActive(true);
			help9.SetActive(true);
			Player1.transform.position = spawnPoint9.transform.position;
			Player2.transform.position = spawnPoint9.transform.position;
			Player3.transform.position = spawnPoint9.transform.position;
			Player4.transform.position = spawnPoint9.transform.position;
			Player5.transform.position = spawnPoint9.transform.position;
		}
		
		else if (PlayerPrefs.GetInt("CurrentLevel") == 10)
		{
			Level10.gameObject.SetActive(true);
			help10.SetActive(true);
			Player1.transform.position = spawnPoint10.transform.position;
			Player2.transform.position = spawnPoint10.transform.position;
			Player3.transform.position = spawnPoint10.transform.position;
			Player4.transform.position = spawnPoint10.transform.position;
			Player5.transform.position = spawnPoint10.transform.position;
		}
		
		else if (PlayerPrefs.GetInt("CurrentLevel") == 11)
		{

			// Levels 11 to 15 follow the same numbering as levels 1 to 10. Adding a level needs
			// new LevelN, helpN and spawnPointN fields, a new branch here, and a new
			// SetActive(false) line in Okbtn.
			Level11.gameObject.SetActive(true);
			help11.SetActive(true);
			Player1.transform.position = spawnPoint11.transform.position;
			Player2.transform.position = spawnPoint11.transform.position;
			Player3.transform.position = spawnPoint11.transform.position;
			Player4.transform.position = spawnPoint11.transform.position;
			Player5.transform.position = spawnPoint11.transform.position;
		}


		else if (PlayerPrefs.GetInt("CurrentLevel") == 12)
		{
			Level12.gameObject.SetActive(true);
			help12.SetActive(true);
			Player1.transform.position = spawnPoint12.transform.position;
			Player2.transform.position = spawnPoint12.transform.position;
			Player3.transform.position = spawnPoint12.transform.position;
			Player4.transform.position = spawnPoint12.transform.position;
			Player5.transform.position = spawnPoint12.transform.position;
		}

		else if (PlayerPrefs.GetInt("CurrentLevel") == 13)
		{
			Level13.gameObject.SetActive(true);
			help13.SetActive(true);
			Player1.transform.position = spawnPoint13.transform.position;
			Player2.transform.position = spawnPoint13.transform.position;
			Player3.transform.position = spawnPoint13.transform.position;
			Player4.transform.position = spawnPoint13.transform.position;
			Player5.transform.position = spawnPoint13.transform.position;
		}
		
		else if (PlayerPrefs.GetInt("CurrentLevel") == 14)
		{
			Level14.gameObject.SetActive(true);
			help14.SetActive(true);
			Player1.transform.position = spawnPoint14.transform.position;
			Player2.transform.position = spawnPoint14.transform.position;
			Player3.transform.position = spawnPoint14.transform.position;
			Player4.transform.position = spawnPoint14.transform.position;
			Player5.transform.position = spawnPoint14.transform.position;
		}
		
		else if (PlayerPrefs.GetInt("CurrentLevel") == 15)
		{
			// Level 15 is the last branch. LevelTargetmanager and TimeManager also set a goal and
			// a time per level, so a level added here needs matching entries in their tables.
			Level15.gameObject.SetActive(true);
			help15.SetActive(true);
			Player1.transform.position = spawnPoint15.transform.position;
			Player2.transform.position = spawnPoint15.transform.position;
			Player3.transform.position = spawnPoint15.transform.position;
			Player4.transform.position = spawnPoint15.transform.position;
			Player5.transform.position = spawnPoint15.transform.position;
		}


	}


	/// <summary>
	/// Calling this again changes nothing further, since it only sets timeScale to 1 and
	/// deactivates objects.
	/// </summary>
	public void Okbtn()
	{
		Time.timeScale = 1;

		// All fifteen panels are hidden, not just the current level's, so CurrentLevel need not be
		// read again. Deactivating an already inactive object does nothing.
		help1.SetActive(false);
		help2.SetActive(false);
		help3.SetActive(false);
		help4.SetActive(false);
		help5.SetActive(false);
		help6.SetActive(false);
		help7.SetActive(false);
		help8.SetActive(false);
		help9.SetActive(false);
		help10.SetActive(false);
		
		help11.SetActive(false);
		help12.SetActive(false);
		help13.SetActive(false);
		help14.SetActive(false);
		help15.SetActive(false);
	}




}
