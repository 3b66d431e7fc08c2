/*
 * Awake shows exactly one of five character objects, chosen by the static
 * CurrentCharecterSelected, and deactivates the other four.
 */
using UnityEngine;

public class BullSelection : MonoBehaviour {

	private static BullSelection	_instance;
	
	public GameObject Charecter1;
	public GameObject Charecter2;
	public GameObject Charecter3;
	public GameObject Charecter4;
	public GameObject Charecter5;
	
	public static	int TotalCharacters		= 5;
	/// <summary>
	/// This field is static, so it keeps its value across scene loads. Awake reads whatever value
	/// was set before this scene loaded, starting at 1.
	/// </summary>
	public static int CurrentCharecterSelected =1;
	
	
	void Awake()
	{
		// Values outside 1 to 5 match no case, so every character keeps the active state it
		// already has in the scene.
		switch(CurrentCharecterSelected)
		{
		case 1:
			Charecter1.SetActive(true);
			Charecter2.SetActive(false);
			Charecter3.SetActive(false);
			Charecter4.SetActive(false);
			Charecter5.SetActive(false);
			break;
			
		case 2:
			Charecter1.SetActive(false);
			Charecter2.SetActive(true);
			Charecter3.SetActive(false);
			Charecter4.SetActive(false);
			Charecter5.SetActive(false);
			break;
			
		case 3:
			Charecter1.SetActive(false);
			Charecter2.SetActive(false);
			Charecter3.SetActive(true);
			Charecter4.SetActive(false);
			Charecter5.SetActive(false);
			break;
		
		case 4:
			Charecter1.SetActive(false);
			Charecter2.SetActive(false);
			Charecter3.SetActive(false);
			Charecter4.SetActive(true);
		Charecter5.SetActive(false);
			break;
		
		case 5:
			Charecter1.SetActive(false);
			Charecter2.SetActive(false);
			Charecter3.SetActive(false);
			Charecter4.SetActive(false);
			Charecter5.SetActive(true);
			break;
		}
			
	
	}
	
	
}
