/*
 * Spawns the loading page prefab on Awake and names the clone LoadingPage.
 */
using UnityEngine;

public class LoadingHandler : MonoBehaviour {
	
	public GameObject LoadingPage;
	
	void Awake () {
	
		GameObject loadingPage = Instantiate(LoadingPage);
		loadingPage.name = "LoadingPage";
	}
	
	
}
