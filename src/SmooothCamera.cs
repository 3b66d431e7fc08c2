using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow CSharp")]
public class SmooothCamera : MonoBehaviour
{
    GameObject PlayerCroc;
    public Transform PlayerPos;
    string selectedCroc;
    public GameObject croc1;
    public GameObject croc2;
    public GameObject croc3;
    public GameObject croc4;
    public GameObject croc5;
    bool isSideView = false;
    // The target we are following
    public Transform target;
    public Transform target2;
    public Transform CarAngle;
    // The distance in the x-z plane to the target
    public float distance = 10.0f;
    // the height we want the camera to be above the target
    public float height = 5.0f;
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;

    void Start()
    {
    }

    /// <summary>
    /// Follows a target found by name when not assigned. The position is snapped to the target,
    /// nudged toward a second point, then pulled back by distance, with height and yaw damped.
    /// </summary>
    void LateUpdate()
    {

        if (!target)
        {
            // GameObject.Find runs every frame while the object is missing, a name search of the
            // scene each frame until it appears.
            if (GameObject.Find("CamLookAt") != null)
            {
                target = GameObject.Find("CamLookAt").transform;
            }
        }

        if (!target2)
        {
            if (GameObject.Find("Target2") != null)
            {
                target2 = GameObject.Find("Target2").transform;
            }
        }

        if (!CarAngle)
        {
            if (GameObject.Find("carAngle") != null)
            {
                CarAngle = GameObject.Find("carAngle").transform;
            }
        }

        // Early out if we don't have a target
        if (!target)
            return;

        // Side view is used only when the move-back flag is off.
        isSideView = !GlobalVariables.g_bIsMoveBack;

        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;

        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;


        //Side view
        if (GameplayManager.Instance.mGameContoller == eGAME_CONTROLLER.Character)
        {
            if (!isSideView)
            {
                transform.position = target.position;
                // Right after the snap, lerping from target to target gives no change; only the
                // other branches pull the camera toward a second point.
                transform.position = Vector3.Lerp(transform.position, target.position,5f * Time.deltaTime);

            }
            else
            {
                transform.position = target.position;
                transform.position = Vector3.Lerp(transform.position, target2.position, 5f * Time.deltaTime);
            }
        }
        else
        {
                transform.position = target.position;
                // This branch uses CarAngle without a null check; the earlier return covers only
                // target.
                transform.position = Vector3.Lerp(transform.position, CarAngle.position, 5f * Time.deltaTime);
        }



        // Damp the rotation and the height
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

        // Smoothing applies only to height and yaw; the x-z position is rebuilt from the target
        // every frame.
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);




        // Convert the angle into a rotation
        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        // Set the position of the camera on the x-z plane to:
        // distance meters behind the target
        transform.position -= currentRotation * Vector3.forward * distance;

        // Set the height of the camera
        transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);

        // Always look at the target
        transform.LookAt(target);

    }
}
