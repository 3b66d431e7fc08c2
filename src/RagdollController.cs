/*
 * Switches a character between an animated state and a ragdoll. Start makes every child Rigidbody
 * kinematic so the Animator drives the body. EnableRagdoll stops the Animator, iMove and iTween
 * and hands the bodies to physics; it also sets _bISCollision, which ends Update's checks. Until
 * then, Update turns movement off beyond 40 units from CamLookAt and back on inside that range.
 */
using UnityEngine;

public class RagdollController : MonoBehaviour {
	
    bool _bISCollision;
	GameObject LookAtObj;
    bool b_ISAniamting = true;

	// Use this for initialization
	void Start()
    {
        disableRagdoll();
		LookAtObj = GameObject.Find("CamLookAt"); 
	}
	public void disableRagdoll()
	{
            Rigidbody[] rigidbodies = GetComponentsInChildren<Rigidbody>();
            foreach (Rigidbody body in rigidbodies)
            {
                body.isKinematic = true;
            }
	}
    public void EnableRagdoll()
    {
        _bISCollision = true;
        disableMovement();
        Rigidbody[] rigidbodies = GetComponentsInChildren<Rigidbody>();
        foreach( Rigidbody body in rigidbodies)
        {
            body.isKinematic = false;
        }
    }
    void disableMovement()
    {
        GetComponent<Animator>().enabled = false;
         if(GetComponent<iMove>())
            GetComponent<iMove>().enabled = false;
        if(GetComponent<iTween>())
           GetComponent<iTween>().enabled = false;
    }
    void enableMovement()
    {
        GetComponent<Animator>().enabled = true;
        if(GetComponent<iMove>())
           GetComponent<iMove>().enabled = true;
        if(GetComponent<iTween>())
           GetComponent<iTween>().enabled = true;

    }
	// Update is called once per frame
	void Update ()
    {
        // If Start found no CamLookAt, the distance checks never run and movement stays as it is.
        if(_bISCollision || LookAtObj == null)return;
        float dis = Vector3.Distance(LookAtObj.transform.position,this.transform.position);
        // At exactly 40 units neither branch runs, so the current state holds.
        if (!b_ISAniamting && dis < 40)
            {
                enableMovement();
                b_ISAniamting = true;
            }
            else if (b_ISAniamting && dis > 40)
            {
                b_ISAniamting = false;
                disableMovement();
            }
		
	}
    
}
