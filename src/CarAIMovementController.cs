/*
 * Moves a scripted car by pausing and resuming its hoMove and iTween components based on its
 * distance from CamLookAt. Beyond 50 units movement pauses and _isAnimating is cleared; coming
 * back inside 50 resumes it. While animating in PlayState, it pauses inside 10 units and resumes
 * beyond 10. OnCarhit stops these checks, reports the hit to GameplayManager and disables
 * movement.
 */
using UnityEngine;

public class CarAIMovementController : MonoBehaviour
{
	private bool _isAnimating = true;
	/// <summary>
	/// It starts true, so in PlayState the first frame beyond 10 units calls resumeMovement.
	/// </summary>
	private bool _isPause = true;
	private float dis;
	private Transform _lookAtTransform;
    public bool _isCollision = false;
	// Use this for initialization
	void Start ()
	{
		_lookAtTransform = GameObject.Find("CamLookAt").transform;
	}
	
	// Update is called once per frame
	void Update ()
	{
        if (_isCollision)
            return;
		
		 dis = Vector3.Distance(transform.position,_lookAtTransform.position);
		
		if(!_isAnimating)
		{
			// For example, at 60 units the car is paused; at 45 it resumes in any game state; at 8
			// in PlayState it pauses again.
			if(dis < 50.0f)
			{
				_isPause = false;
				resumeMovement();
				_isAnimating=true;
			}
		}
		else
		{
			if(dis < 10.0f && !_isPause && GameplayManager.Instance.mGameState == eGAME_STATE.PlayState)
			{
				_isPause = true;
				PauseMovement();	
				
			}
			if(dis > 10.0f && _isPause && GameplayManager.Instance.mGameState == eGAME_STATE.PlayState)
			{
				_isPause = false;
				resumeMovement();	
				
			}
			
			if(dis > 50.0f)
			{
				PauseMovement();
				_isAnimating = false;
			}
		}
		
	}
    
    public void EnableMovement()
    {
        // A missing component tests false, so it is skipped.
        if( GetComponent<hoMove>() )
            GetComponent<hoMove>().StartMove();
        if( GetComponent<iTween>() )
            GetComponent<iTween>().enabled = true;
    }
    
	/// <summary>
	/// Unlike PauseMovement, this destroys the iTween component, so resumeMovement has nothing left
	/// to re-enable.
	/// </summary>
	public void DisableMovement()
	{
		if( GetComponent<hoMove>() )
			GetComponent<hoMove>().Stop();
        if( GetComponent<iTween>() )
        {
            GetComponent<iTween>().enabled = false;
          Destroy(GetComponent<iTween>());
        }
             
	}
	
	public void PauseMovement()
	{
        if( GetComponent<hoMove>() )
            GetComponent<hoMove>().Pause();
        if( GetComponent<iTween>() )
            GetComponent<iTween>().enabled = false;

	}
	
	/// <summary>
	/// Resumes hoMove and re-enables an iTween that PauseMovement disabled.
	/// </summary>
	public void resumeMovement()
	{
         if( GetComponent<hoMove>() )
		    GetComponent<hoMove>().Resume();
        if( GetComponent<iTween>() )
            GetComponent<iTween>().enabled = true;
  
	}
    

	
    public void OnCarhit()
	{			
		// This is set first so Update returns early on every later frame.
		_isCollision = true;
        GameplayManager.Instance.ScoringForCarAndHumanHit(true);
        DisableMovement();	
			
	}

    void deleteHumoid()
	{
        Destroy(this.gameObject);
	}

}
