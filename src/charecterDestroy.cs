/*
 * Makes a level object react to a hit from the GOAT-tagged object. A hit on one of the active
 * target tags plays a blood or explosion effect and a sound, then destroys the object and raises
 * the finished-target count. A hit on a non-target loads the Fail scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class charecterDestroy : MonoBehaviour {

	private ParticleSystem EnemyBlood2;
	private ParticleSystem blasteffect;
public AudioClip Humanpain;
	
	
	private string Tag1 = string.Empty;
	private string Tag2 = string.Empty;
	private string Tag3 = string.Empty;
	
	
	// Use this for initialization
	void Start () {
		// The tags are read 1.5 s after start. Until then all three are empty, so a GOAT hit is
		// compared against an empty Tag1.
		Invoke ("SetTags",1.5f);
		
	}
	
	void SetTags()
	{
		
		// GetString returns an empty string for a missing key. An empty tag counts as unused when
		// OnCollisionEnter picks its branch.
		Tag1 = PlayerPrefs.GetString ("TargetTag1");
		Tag2 = PlayerPrefs.GetString ("TargetTag2");
		Tag3 = PlayerPrefs.GetString ("TargetTag3");
		Debug.Log ("tag1="+Tag1);
		Debug.Log ("tag2="+Tag2);
		
		Debug.Log ("tag3="+Tag3);
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	
	void OnCollisionEnter(Collision chardest)
	{
		
		// The empty tags decide how many targets are live. This branch checks only Tag1, the next
		// checks Tag1 or Tag2, and every other combination checks all three.
		if (Tag2 == string.Empty && Tag3 == string.Empty) {
			
			// Collisions with anything not tagged GOAT are ignored.
			if (chardest.gameObject.tag == "GOAT") {
				
				if (Tag1 == gameObject.tag) 
				{
					
					if(gameObject.tag=="Human" || gameObject.tag=="Bike")
					{
						
						EnemyBlood2 = GameObject.Find("BloodParticle").GetComponent<ParticleSystem>();
						EnemyBlood2.Play();
						gameObject.AddComponent<AudioSource>();
						// A new AudioSource is added on each hit before the clip plays at a volume
						// scale of 25.5.
						GetComponent<AudioSource>().PlayOneShot(Humanpain, 25.5f);
						
						Invoke("Destroyme", 0.35f);
												
						
					}
					
					else
					{
						blasteffect=GameObject.Find ("FireExplosion").GetComponent<ParticleSystem>();
						blasteffect.Play();
						gameObject.AddComponent<AudioSource>();
						GetComponent<AudioSource>().PlayOneShot(Humanpain, 25.5f);
						Invoke("Destroyme", 0.35f);
					
					}
					

				} 
				
				else {
					
					SceneManager.LoadScene ("Fail");
				}
				
			}
			
			
		} 
		
		
		
		
		
		
		
		
		
		
		
		
		else if (Tag1 != string.Empty && Tag2 != string.Empty && Tag3 == string.Empty) {
			
			Debug.Log ("Tag" + chardest.gameObject.tag);
			
			
			if (chardest.gameObject.tag == "GOAT") {
				
				if (Tag1 == gameObject.tag || Tag2 == gameObject.tag) 
				{
					
					if(gameObject.tag=="Human" || gameObject.tag=="Bike")
					{
						
						EnemyBlood2 = GameObject.Find("BloodParticle").GetComponent<ParticleSystem>();
						EnemyBlood2.Play();
						gameObject.AddComponent<AudioSource>();
						GetComponent<AudioSource>().PlayOneShot(Humanpain, 25.5f);
						
						Invoke("Destroyme", 0.35f);
						
						
					}
					
					else
					{
						blasteffect=GameObject.Find ("FireExplosion").GetComponent<ParticleSystem>();
						blasteffect.Play();
						gameObject.AddComponent<AudioSource>();
						GetComponent<AudioSource>().PlayOneShot(Humanpain, 25.5f);
						Invoke("Destroyme", 0.35f);
						
					}
					
					
				} 
				
				else {
					
					SceneManager.LoadScene ("Fail");
				}
				
			}
			


		}

		else {
			
			Debug.Log ("Tag1111" + chardest.gameObject.tag);
			
			
			if (chardest.gameObject.tag == "GOAT") {
				
				if (Tag1 == gameObject.tag || Tag2 == gameObject.tag || Tag3 == gameObject.tag) 
				{
					
					if(gameObject.tag=="Human" || gameObject.tag=="Bike")
					{
						
						EnemyBlood2 = GameObject.Find("BloodParticle").GetComponent<ParticleSystem>();
						EnemyBlood2.Play();
						gameObject.AddComponent<AudioSource>();
						GetComponent<AudioSource>().PlayOneShot(Humanpain, 25.5f);
						
						Invoke("Destroyme", 0.5f);
						
					}
					
					else
					{
						blasteffect=GameObject.Find ("FireExplosion").GetComponent<ParticleSystem>();
						blasteffect.Play();
						gameObject.AddComponent<AudioSource>();
						GetComponent<AudioSource>().PlayOneShot(Humanpain, 25.5f);
						// In this branch, non-human targets stay for 1.5 s and Human or Bike
						// targets for 0.5 s. Both are longer than the 0.35 s used in the other two
						// branches.
						Invoke("Destroyme", 1.5f);
						
					}
					
					
				} 
				
				else {
					
					SceneManager.LoadScene ("Fail");
				}
				
			}
			

		}

		
		
	}
	
	
	
	void Destroyme()
	{
		Destroy(gameObject);
		// Destroy takes effect at the end of the frame, so the counter is still raised after the
		// call.
		LevelTargetmanager.TargetsFinished++;
	}
	
	
}
