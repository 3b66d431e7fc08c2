/*
 * Fades the attached Light linearly from its starting intensity to zero over life seconds. If
 * killAfterLife is set, it destroys the GameObject once intensity reaches zero.
 */
using UnityEngine;

namespace MelneNix{
	public class BetterLightScript : MonoBehaviour {
		Light li;
		float initIntensity;
		[Header("Seconds to dim the light")]
		public float life = 0.2f;
		public bool killAfterLife = true;
		// Use this for initialization
		void Start () {
			if (gameObject.GetComponent<Light>()) {
				li = gameObject.GetComponent<Light>();
				initIntensity = li.intensity;
			} else {
				print ("No light object found on " + gameObject.name);
			}
		}
		
		// Update is called once per frame
		void Update () {
			if (gameObject.GetComponent<Light>()) {
				// Each frame removes initIntensity × deltaTime / life. For example, intensity 2
				// with a life of 0.2 s drops by 10 per second and reaches zero after 0.2 s.
				li.intensity -= initIntensity * (Time.deltaTime/life);
				if (killAfterLife)
					if (li.intensity <= 0) {
						Destroy(gameObject);
					}
			}
		}
	}

}
