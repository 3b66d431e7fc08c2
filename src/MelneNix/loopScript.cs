using UnityEngine;
using System.Collections;

namespace MelneNix{
	public class loopScript : MonoBehaviour {
		public GameObject chosenEffect;
		public float loopTimeLimit = 2f;
		// to start loop effect
		void Start () {
			PlayEffect();
		}
		
		// to effect
		public void PlayEffect() {
			StartCoroutine("EffectLoop"); // Starting the loop
		}
		
		// for playing effect with given time
		IEnumerator EffectLoop() {
			// Each cycle spawns one copy, destroys it after loopTimeLimit, then starts a new
			// coroutine, so only one copy exists at a time.
			GameObject effectPlayer = (GameObject)Instantiate(chosenEffect, transform.position, transform.rotation); // Spawn effect prefab with given transform
			
			yield return new WaitForSeconds(loopTimeLimit); // Effect lifetime value
			
			Destroy(effectPlayer); // Destroying after time
			PlayEffect(); // Re-starting the loop
		}
	}

}
