/*
 * Walks a sheep until the player hits it. It then switches the sheep to ragdoll physics and the
 * death clip, and removes it after ten seconds.
 */
using UnityEngine;
using System.Collections;

public class SheepController : MonoBehaviour
{


    [SerializeField]
    private AnimationClip _walk;
    [SerializeField]
    private AnimationClip _death;
    [SerializeField]
    private AnimationClip _idle;

    [SerializeField]
    private Animation Sheep_Animtion;



    [SerializeField]
    private Collider _boxCollider;

    public bool mb_IsCollided = false;

    void Start()
    {


        Sheep_Animtion.CrossFade(_walk.name, 0.25f);
        Sheep_Animtion[_walk.name].speed = 0.8f;
        // All child rigidbodies start kinematic so physics does not move the animated body.
        disableRagDoll();
    }


    void disableRagDoll()
    {
        Rigidbody[] mp_ragDollBodies = GetComponentsInChildren<Rigidbody>();
        foreach (Rigidbody ragDollPart in mp_ragDollBodies)
        {
            ragDollPart.isKinematic = true;
        }
    }

    void enableRagDoll(Vector3 force)
    {
        _boxCollider.enabled = false;
        Rigidbody[] mp_ragDollBodies = GetComponentsInChildren<Rigidbody>();
        foreach (Rigidbody ragDollPart in mp_ragDollBodies)
        {

            ragDollPart.isKinematic = false;
            // Each part gets ten times the given force as an impulse; for example, force (0, 1, 2)
            // gives (0, 10, 20) on every body.
            ragDollPart.AddForce(force * 10f, ForceMode.Impulse);

        }


    }

    /// <summary>
    /// Waits for the clip's length minus 0.15 s and then ends without further action; for example,
    /// a 1 s clip waits 0.85 s.
    /// </summary>
    IEnumerator animationHandlerCoroutiune(AnimationClip animationClipToPlay)
    {

        yield return new WaitForSeconds(animationClipToPlay.length - 0.15f);
    }


    public void OnCollidedWithPlayer(Vector3 force)
    {
        StopCoroutine("animationHandlerCoroutiune");

        mb_IsCollided = true;
        enableRagDoll(force);

        Sheep_Animtion.CrossFade(_death.name, 0.25f);
        Sheep_Animtion[_death.name].speed = 1f;
        // Back-and-forth movement is turned off so it no longer moves the sheep after the hit.
        this.GetComponent<AnimalBackAndForthMovement>().enabled = false;
        Destroy(gameObject, 10f);
    }



}
