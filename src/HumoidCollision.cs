/*
 * Turns a struck humanoid into a ragdoll with a blood effect, scores the hit through
 * GameplayManager and destroys the object five seconds later.
 */
using UnityEngine;

public class HumoidCollision : MonoBehaviour {

	public	GameObject	BloodParticle;
	private	GameObject	_bloodParticle;
	// Use this for initialization
	void Start () {
	
	}
	
	public	void	createBloodParticle()
	{
		if(GetComponent<RagdollController>())
		{
			GetComponent<RagdollController>().EnableRagdoll();
		}
		_bloodParticle			=	Instantiate(BloodParticle);
		// Blood appears at the humanoid's X and Z but at a fixed height of 1.6.
		_bloodParticle.transform.position	=	new Vector3(transform.position.x,1.6f,transform.position.z);
		GameplayManager.Instance.ScoringForCarAndHumanHit(false);
		Invoke("deleteHumoid",5.0f);
	}

	void deleteHumoid () {
		Destroy(gameObject);
	}

	void Update () {
	
	}
}
