/*
 * Keeps blastEffect hidden until a trigger touches this object. A collider named Body shows it,
 * and on an object named Grass it also turns on gravity for the Rigidbody of blastEffect's first
 * child. A JeepCollider shows it only when isBoneFire is set.
 */
using UnityEngine;

public class BlastEffect : MonoBehaviour {

	public GameObject blastEffect;
    public bool isBoneFire = false;
	// Use this for initialization
	void Start ()
    {

        blastEffect.SetActive(false);
	
	}
	void OnTriggerEnter(Collider _col)
    {

        Debug.Log(" Col. name "+ _col.gameObject.name);
        if (_col.gameObject.name == "Body")
        {
            blastEffect.SetActive(true);
            if (this.gameObject.name == "Grass")
            {
                blastEffect.transform.GetChild(0).GetComponent<Rigidbody>().useGravity = true;

            }


        }
        if(_col.gameObject.name == "JeepCollider" && isBoneFire)
        {
             blastEffect.SetActive(true);
        }
        
    }
	
}
