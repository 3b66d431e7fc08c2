/*
 * Hidden once LevelDone is 1; otherwise destroyed 0.1 seconds after an object named Body touches
 * it.
 */
using UnityEngine;

public class GlowEffectController : MonoBehaviour {
	
	int count;
	void Awake(){
		if( PlayerPrefs.GetInt( "LevelDone" ) == 1 ){
			gameObject.SetActive(false);
		}
	}
	
	void OnTriggerEnter(Collider _col){
		if( _col.gameObject.name == "Body" )
		Destroy(gameObject, 0.1f);
	}
}
