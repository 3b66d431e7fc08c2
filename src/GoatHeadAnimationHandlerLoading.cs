/*
 * Runs the same IdelNo sequence as the menu goat head. This one turns itself on at Start, and its
 * random change plays no sound.
 */
using UnityEngine;

public class GoatHeadAnimationHandlerLoading : MonoBehaviour
{
    Animator m_Animator;
    void Awake()
    {


    }
    // Use this for initialization
    void Start()
    {
        m_Animator = GetComponent<Animator>();
        // Unlike the menu version, the head turns on at once, so IdelNo reaches 100 about 0.3 s
        // after Start.
        EnableAnimator();
    }

    // Update is called once per frame
    void Update()
    {

    }


    public void DisableAniamtor()
    {
        m_Animator.SetInteger("IdelNo", 10);
        // The 0.5 s delay lets the IdelNo 10 state play before disbleRenderer sets 0 and hides the
        // head.
        Invoke("disbleRenderer", 0.5f);
    }

    void disbleRenderer()
    {
        m_Animator.SetInteger("IdelNo", 0);
        gameObject.GetComponent<Renderer>().enabled = false;
        m_Animator.enabled = false;
    }


    public void EnableAnimator()
    {
        // A pending turn-off from DisableAniamtor would hide the head right after this.
        CancelInvoke("disbleRenderer");
        
        gameObject.GetComponent<Renderer>().enabled = true;
        m_Animator.enabled = true;
        Invoke("enableAniamtions", 0.3f);
    }

    void enableAniamtions()
    {
        Debug.Log("123");
        m_Animator.SetInteger("IdelNo", 100);
    }

    public void GoatHeadAniamtionChange()
    {
        // Values run from 0 through 5, because the upper bound is exclusive.
        int _randomValue = UnityEngine.Random.Range(0, 6);
        m_Animator.SetInteger("IdelNo", _randomValue);

   
    }


}
