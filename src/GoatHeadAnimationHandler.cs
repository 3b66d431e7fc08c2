/*
 * Drives the goat head's Animator through the integer parameter IdelNo. Enabling shows the
 * renderer and sets 100 after 0.3 s. Disabling sets 10, then 0.5 s later sets 0 and turns off both
 * the renderer and the Animator.
 */
using UnityEngine;

public class GoatHeadAnimationHandler : MonoBehaviour
{
    Animator m_Animator;
    public static GoatHeadAnimationHandler Instance;


    void Awake()
    {
        Instance = this;

    }
    // Use this for initialization
    void Start()
    {
        m_Animator = GetComponent<Animator>();
        // The Animator stays off until EnableAnimator is called.
        m_Animator.enabled = false;
    }



    public void DisableAniamtor()
    {
        m_Animator.SetInteger("IdelNo", 10);
        // The 0.5 s delay lets the IdelNo 10 state play before disbleRenderer hides the head.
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
        m_Animator.SetInteger("IdelNo", 100);
    }

    public void GoatHeadAniamtionChange()
    {
        // Range on ints excludes the top value, so IdelNo gets 0 to 5.
        int _randomValue = UnityEngine.Random.Range(0, 6);
        m_Animator.SetInteger("IdelNo", _randomValue);


        // The steel hit sound plays only while the menu page is current.
        if (GoatMenuHandler.Instance.mCurrentPage == eCURRENTPAGE.Menu)
        {
            SoundHandler.Instance.PlayHitSteel();
        }
    }

}
