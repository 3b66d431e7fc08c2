using UnityEngine;

public class CameraHandler : MonoBehaviour {
	private GameObject PlayerCroc;
	public Transform PlayerPos;
	private string selectedCroc;
	public GameObject croc1;
	public GameObject croc2;
	public GameObject croc3;
	public GameObject croc4;
	public GameObject croc5;
	
	//Camera Var
	private bool isSideView;
	public Transform target;
    public Transform MoveForwardPos;
    public Transform MoveBackPos;
    public Transform CarAngle;
	public float distance = 10.0f;        // Camera distance from object
	public float height = 5.0f;           // Camera height
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	// Use this for initialization
	void Start () {

	}

	/// <summary>
	/// Runs in LateUpdate so it reads positions after this frame's movement.
	/// </summary>
	void LateUpdate ()
	{
        // Anchors are looked up by name each frame until found, so they may appear after the scene
        // starts.
        if(!MoveForwardPos)
        {
            if(GameObject.Find("MoveFrowardPos"))
               MoveForwardPos = GameObject.Find("MoveFrowardPos").transform;
        }
        if(!target)
        {
            if(GameObject.Find("CamLookAt"))
            {
                target = GameObject.Find("CamLookAt").transform;
                // On first finding the target the camera jumps to the forward anchor, which must
                // exist by then.
                transform.position = MoveForwardPos.position;
            }
        }
        if(!MoveBackPos)
        {
            if(GameObject.Find("MoveBackPos"))
                MoveBackPos = GameObject.Find("MoveBackPos").transform;
        }
        
        if(!CarAngle)
        {
            if(GameObject.Find("carAngle"))
                CarAngle = GameObject.Find("carAngle").transform;
        }
		// Early out if we don't have a target
		if (!target)
			return;
        
        // g_bIsMoveBack true picks the forward anchor, false the back anchor.
        isSideView = !GlobalVariables.g_bIsMoveBack;
        if (!isSideView)
        {
            // Anchors apply only while the goat itself is steered; factor 5*dt closes about 8% of the
            // gap per frame at 60 fps.
            if(GameplayManager.Instance.mGameContoller == eGAME_CONTROLLER.Character)
             transform.position = Vector3.Lerp (transform.position, MoveForwardPos.position, 5 * Time.deltaTime);
        }
        else
        {
            if(GameplayManager.Instance.mGameContoller == eGAME_CONTROLLER.Character)
            transform.position = Vector3.Lerp (transform.position, MoveBackPos.position, 5 * Time.deltaTime);
        }
        // Any other controller drifts toward carAngle at about 1.7% of the gap per frame at 60 fps.
        if(GameplayManager.Instance.mGameContoller != eGAME_CONTROLLER.Character)
        {
           transform.position = Vector3.Lerp (transform.position, CarAngle.position, Time.deltaTime);
        }

      // Always faces CamLookAt after moving.
      transform.LookAt(target);
	}
}
