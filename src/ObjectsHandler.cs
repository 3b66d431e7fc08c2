/*
 * Keeps a first-in, first-out queue of scenery objects reported through OnDestroyObject and cycles
 * each one out of sight. Every LateUpdate looks only at the head entry. It destroys that entry's
 * live object once the character is at least 34 units from the stored position and that spot is
 * not ahead of the camera. On a later frame it rebuilds the object from a prefab once the distance
 * reaches 35 or more. The prefab comes from the entry's type, the pose from the ObjectID read at
 * queue time, and each new copy is parented under this handler.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A queue entry holds the live instance, its object type, and the position and Euler rotation
/// copied from its ObjectID when it was queued. The rebuild uses these values after the instance is
/// gone.
/// </summary>
internal class ObjectRecreationClass : ObjectsHandler
{
    public GameObject mg_RefObject;
    public eOBJECT_TYPE mObjectType;
    public Vector3 mv_ObjectPos;
    public Vector3 mv_ObjectRotation;

}
public class ObjectsHandler : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; if there are several handlers, the last Awake wins.
    /// </summary>
    public static ObjectsHandler Instance;



    /// <summary>
    /// Prefabs, one per object type, looked up by getPrefabToInstanciate when an entry is rebuilt.
    /// </summary>
    [SerializeField]
    GameObject mp_WoodenBox;
    [SerializeField]
    private GameObject mp_AppleBox;
    [SerializeField]
    private GameObject mp_WaterMelonBox;
    [SerializeField]
    private GameObject mp_MangoBox;
    [SerializeField]
    private GameObject mp_Cart;
    [SerializeField]
    private GameObject mp_CartWheel;
	[SerializeField]
	GameObject mp_BananaTree;
    [SerializeField]
    GameObject mp_Fence;
    [SerializeField]
    GameObject mp_Grapes;
    [SerializeField]
    GameObject mp_Pumpkin;
    [SerializeField]
    GameObject mp_Cabbage;
    [SerializeField]
    GameObject mp_SunFlower;
    [SerializeField]
    GameObject mp_RedFlower;
    [SerializeField]
    GameObject mp_WoodBunch;
    [SerializeField]
    GameObject mp_Barrel;
    [SerializeField]
    GameObject mp_Pot;
    [SerializeField]
    GameObject mp_FruitBox;
    [SerializeField]
    GameObject mp_WoodenBucket;
    [SerializeField]
    GameObject mp_WoodenBox1;
    [SerializeField]
    GameObject mp_WoodenBox2;
    [SerializeField]
    GameObject mp_WoodenBox3;

    /// <summary>
    /// Space(50) only puts a gap in the Inspector before the city prefabs.
    /// </summary>
    [SerializeField,Space(50)]
    GameObject mp_CITY_MailBox;
    [SerializeField]
    GameObject mp_CITY_DustBin;
    [SerializeField]
    GameObject mp_CITY_GarbbageCollector;
    [SerializeField]
    GameObject mp_CITY_GarbbageBag;
    [SerializeField]
    GameObject mp_CITY_Barriacade;
    [SerializeField]
    GameObject mp_CITY_FireHydrant;
    [SerializeField]
    GameObject mp_CITY_PathBlocker;
    [SerializeField]
    GameObject mp_CITY_StreetLamp;
    [SerializeField]
    GameObject mp_CITY_PaperBox;
    [SerializeField]
    GameObject mp_CITY_WoodenCarte;
    [SerializeField]
    GameObject mp_CITY_StreetSign1;
    [SerializeField]
    GameObject mp_CITY_StreetSign2;
    [SerializeField]
    GameObject mp_CITY_StreetSign3;
    [SerializeField]
    GameObject mp_CITY_StreetSign4;
    [SerializeField]
    GameObject mp_CITY_StreetSign5;
    [SerializeField]
    GameObject mp_CITY_StreetSign6;
    [SerializeField]
    GameObject mp_CITY_StreetSign7;
    [SerializeField]
    GameObject mp_CITY_StreetSign8;
    [SerializeField]
    GameObject mp_CITY_StreetSign9;
    [SerializeField]
    GameObject mp_CITY_StreetSign10;
    [SerializeField]
    GameObject mp_CITY_StreetSign11;
    [SerializeField]
    GameObject mp_CITY_StreetSign12;
    [SerializeField]
    GameObject mp_CITY_StreetSign13;
    [SerializeField]
    GameObject mp_CITY_StreetSign14;
    [SerializeField]
    GameObject mp_CITY_BiCycle;
    [SerializeField]
    GameObject mp_CITY_TrafficLight;
	
    /// <summary>
    /// Cached in Start from CharacterController.Instance; both distance checks measure from this
    /// object.
    /// </summary>
    GameObject Character;

    /// <summary>
    /// Created on the first OnDestroyObject call, so it is null until then and both LateUpdate
    /// steps return early.
    /// </summary>
    List<ObjectRecreationClass> mc_ObjectsToBeCreated;


    void Awake()
    {
        Instance = this;
    }

    // Use this for initialization
    void Start()
    {
       
        Character = CharacterController.Instance.gameObject;


    }

    /// <summary>
    /// The rebuild step runs before the destroy step, so an object destroyed this frame is not
    /// rebuilt in the same frame. Destroy takes effect at the end of the frame, and the entry's
    /// reference reads as null only from the next LateUpdate.
    /// </summary>
    void LateUpdate()
    {
        createObjectAfterSomeDelay();

        DestroyCollidedObject();
    }

    /// <summary>
    /// Queues parentObject for cycling. Objects without an ObjectID, and objects already queued
    /// (matched by instance ID), are ignored.
    /// </summary>
    public void OnDestroyObject(GameObject parentObject)
    {
        if (mc_ObjectsToBeCreated == null)
        { mc_ObjectsToBeCreated = new List<ObjectRecreationClass>(); }

        ObjectID _objectID = parentObject.GetComponent<ObjectID>();
        // The duplicate check keeps one entry per instance, so repeated reports while it waits do
        // not schedule extra rebuilds.
        if (checkForObjectAlreadyAddedInQueueForRecreation(parentObject) || _objectID == null)
        { return; }

        // Position and rotation come from the ObjectID fields, not the current transform, so the
        // rebuild restores the stored pose even if the object has moved.
        ObjectRecreationClass mObject = new ObjectRecreationClass();
        mObject.mg_RefObject = parentObject;
        mObject.mObjectType = _objectID.mObjectType;
        mObject.mv_ObjectPos = _objectID.mv_ObjectPosition;
        mObject.mv_ObjectRotation = _objectID.mv_ObjectRotation;
        mc_ObjectsToBeCreated.Add(mObject);
    }

    /// <summary>
    /// Destroys the head entry's object but leaves the entry queued, so createObjectAfterSomeDelay
    /// can later find the null reference and rebuild it.
    /// </summary>
    void DestroyCollidedObject()
    {
        if (mc_ObjectsToBeCreated == null || mc_ObjectsToBeCreated.Count <= 0)
        { return; }

        // Only the head entry is examined; later entries wait even if they are already far away
        // and behind the camera.
        ObjectRecreationClass _Obj = mc_ObjectsToBeCreated[0];


        // A null reference means the object is already gone and waits for the rebuild step.
        if (_Obj.mg_RefObject == null)
        { return; }



        Vector3 _charCurntPostion = Character.transform.position;
        Vector3 _objectPreviousPosition = _Obj.mv_ObjectPos;

        // Example: character at (0,0,0) and stored position (0,0,30) gives a distance of 30, which
        // is under 34, so the object stays.
        if (Vector3.Distance(_charCurntPostion, _objectPreviousPosition) < 34)
        { return; }

        // Camera position minus object position points from the object to the camera. A negative
        // dot product with the camera's forward vector means the object lies ahead of the camera,
        // so it is left alone.
        if (Vector3.Dot(Camera.main.transform.forward, Camera.main.transform.position - _Obj.mv_ObjectPos) < 0)
        { return; }


        Destroy(_Obj.mg_RefObject);
    }


    /// <summary>
    /// Linear scan comparing instance IDs. The list must already exist, which OnDestroyObject
    /// ensures before calling it.
    /// </summary>
    bool checkForObjectAlreadyAddedInQueueForRecreation(GameObject recreationObj)
    {
        foreach (ObjectRecreationClass mObject in mc_ObjectsToBeCreated)
        {
            if (mObject.mg_RefObject.GetInstanceID() == recreationObj.GetInstanceID())
            { return true; }
        }

        return false;
    }

    /// <summary>
    /// Rebuilds the head entry once its object is gone. Entries behind it wait, so at most one
    /// object is rebuilt per frame.
    /// </summary>
    void createObjectAfterSomeDelay()
    {

        if (mc_ObjectsToBeCreated == null || mc_ObjectsToBeCreated.Count <= 0)
        { return; }


        ObjectRecreationClass _Obj = mc_ObjectsToBeCreated[0];

        // A live object means the destroy step has not yet run for this entry.
        if (_Obj.mg_RefObject)
        { return; }



        Vector3 _charCurntPostion = Character.transform.position;
        Vector3 _objectPreviousPosition = _Obj.mv_ObjectPos;

        // This threshold is one unit above the destroy threshold. For example, an entry destroyed
        // at a distance of 34.5 is rebuilt only after the character reaches 35 units away.
        if (Vector3.Distance(_charCurntPostion, _objectPreviousPosition) < 35)
        { return; }

        // Same camera test as the destroy step: the rebuild waits until the stored position is not
        // ahead of the camera.
        if (Vector3.Dot(Camera.main.transform.forward, Camera.main.transform.position - _Obj.mv_ObjectPos) < 0)
        { return; }

        GameObject instantiateObj = getPrefabToInstanciate(_Obj.mObjectType);

        // A type with no prefab is dequeued without a rebuild, so it does not stop later ones.
        if (instantiateObj == null)
        { mc_ObjectsToBeCreated.RemoveAt(0); return; }
        GameObject obj = Instantiate(instantiateObj, _Obj.mv_ObjectPos, Quaternion.identity) as GameObject;
        // The stored Euler angles replace the identity rotation used at Instantiate.
        obj.transform.eulerAngles = _Obj.mv_ObjectRotation;
        // Rebuilt copies are grouped under this handler's transform.
        obj.transform.parent = transform;

        // The entry leaves the queue only after a rebuild, which ends its cycle. The new copy is
        // queued again only if OnDestroyObject is called with it.
        mc_ObjectsToBeCreated.RemoveAt(0);
    }




    /// <summary>
    /// Maps an object type to its serialized prefab. NONE, any type without a case, and any prefab
    /// field left unassigned all give null.
    /// </summary>
    GameObject getPrefabToInstanciate(eOBJECT_TYPE _objType)
    {
        GameObject obj = null;
        switch (_objType)
        {
            case eOBJECT_TYPE.NONE:
                {
                    obj = null;
                    break;
                }
            case eOBJECT_TYPE.WOODENBOX:
                {
                    obj = mp_WoodenBox;
                    break;
                }
            case eOBJECT_TYPE.APPLE_FRUIT_BOX:
                {
                    obj = mp_AppleBox;
                    break;
                }
            case eOBJECT_TYPE.MANGO_BOX:
                {
                    obj = mp_MangoBox;
                    break;
                }
            case eOBJECT_TYPE.WATERMELON_BOX:
                {
                    obj = mp_WaterMelonBox;
                    break;
                }
            case eOBJECT_TYPE.CART:
                {
                    obj = mp_Cart;
                    break;
                }
            case eOBJECT_TYPE.CART_WHEEL:
                {
                    obj = mp_CartWheel;
                    break;
                }
			case eOBJECT_TYPE.BANANA_TREE:
				{
					obj = mp_BananaTree;
					break;
				}
            case eOBJECT_TYPE.FENCE:
                {
                    obj = mp_Fence;
                    break;
                }
            case eOBJECT_TYPE.REDFLOWER:
                {
                    obj = mp_RedFlower;
                    break;
                }
            case eOBJECT_TYPE.CABBAGE:
                {
                    obj = mp_Cabbage;
                    break;
                }
            case eOBJECT_TYPE.SUNFLOWER:
                {
                    obj = mp_SunFlower;
                    break;
                }
            case eOBJECT_TYPE.WOOD:
                {
                    obj = mp_WoodBunch;
                    break;
                }
            case eOBJECT_TYPE.GRAPES:
                {
                    obj = mp_Grapes;
                    break;
                }
            case eOBJECT_TYPE.PUMPKIN:
                {
                    obj = mp_Pumpkin;
                    break;
                }
            case eOBJECT_TYPE.BARREL:
                {
                    obj = mp_Barrel;
                    break;
                }
            case eOBJECT_TYPE.POT:
                {
                    obj = mp_Pot;
                    break;
                }
            case eOBJECT_TYPE.WOODEN_BUCKET:
                {
                    obj = mp_WoodenBucket;
                    break;
                }
            case eOBJECT_TYPE.WOODEN_BOX_1:
                {
                    obj = mp_WoodenBox1;
                    break;
                }
            case eOBJECT_TYPE.WOODEN_BOX_2:
                {
                    obj = mp_WoodenBox2;
                    break;
                }
            case eOBJECT_TYPE.WOODEN_BOX_3:
                {
                    obj = mp_WoodenBox3;
                    break;
                }
            case eOBJECT_TYPE.FRUIT_SHOP:
                {
                    obj = mp_FruitBox;
                    break;
                }
            case eOBJECT_TYPE.CITY_BARRICADE:
                {
                    obj = mp_CITY_Barriacade;
                    break;
                }

            case eOBJECT_TYPE.CITY_BICYCLE:
                {
                    obj = mp_CITY_BiCycle;
                    break;
                }
            case eOBJECT_TYPE.CITY_PAPERBOX:
                {
                    obj = mp_CITY_PaperBox;
                    break;
                }
            case eOBJECT_TYPE.CITY_DUSTBIN:
                {
                    obj = mp_CITY_DustBin;

                    break;
                }
            case eOBJECT_TYPE.CITY_FIREHYDRANT:
                {
                    obj = mp_CITY_FireHydrant;
                    break;
                }
            case eOBJECT_TYPE.CITY_GARBBAGEBAG:
                {
                    obj = mp_CITY_GarbbageBag;
                    break;
                }
            case eOBJECT_TYPE.CITY_GARBBAGECOLLECTOR:
                {

                    obj = mp_CITY_GarbbageCollector;
                    break;
                }
            case eOBJECT_TYPE.CITY_MAILBOX:
                {


                    obj = mp_CITY_MailBox;
                    break;
                }
            case eOBJECT_TYPE.CITY_PATHBLOCKER:
                {
                    obj = mp_CITY_PathBlocker;
                    break;
                }
            case eOBJECT_TYPE.CITY_STREETLAMP:
                {
                    obj =mp_CITY_StreetLamp;
                    break;
                }case eOBJECT_TYPE.CITY_STREETSIGN_1:
                {
                    obj = mp_CITY_StreetSign1;
                    break;
                }case eOBJECT_TYPE.CITY_STREETSIGN_2:
                {
                    obj = mp_CITY_StreetSign2;
                    break;
                }case eOBJECT_TYPE.CITY_STREETSIGN_3:
                {
                    obj = mp_CITY_StreetSign3;
                    break;
                }case eOBJECT_TYPE.CITY_STREETSIGN_4:
                {
                    obj = mp_CITY_StreetSign4;
                    break;
                }case eOBJECT_TYPE.CITY_STREETSIGN_5:
                {
                    obj = mp_CITY_StreetSign5;
                    break;
                }case eOBJECT_TYPE.CITY_STREETSIGN_6:
                {
                    obj = mp_CITY_StreetSign6;
                    break;
                }case eOBJECT_TYPE.CITY_STREETSIGN_7:
                {
                    obj = mp_CITY_StreetSign7;
                    break;
                }case eOBJECT_TYPE.CITY_STREETSIGN_8:
                {
                    obj = mp_CITY_StreetSign8;
                    break;
                }
            case eOBJECT_TYPE.CITY_STREETSIGN_9:
                {
                    obj = mp_CITY_StreetSign9;
                    break;
                }
            case eOBJECT_TYPE.CITY_STREETSIGN_10:
                {
                    obj = mp_CITY_StreetSign10;
                    break;
                }
            case eOBJECT_TYPE.CITY_STREETSIGN_11:
                {
                    obj = mp_CITY_StreetSign11;
                    break;
                }
            case eOBJECT_TYPE.CITY_STREETSIGN_12:
                {
                    obj = mp_CITY_StreetSign12;
                    break;
                }
            case eOBJECT_TYPE.CITY_STREETSIGN_13:
                {
                    obj = mp_CITY_StreetSign13;
                    break;
                }
            case eOBJECT_TYPE.CITY_STREETSIGN_14:
                {
                    obj = mp_CITY_StreetSign14;
                    break;
                }
            case eOBJECT_TYPE.CITY_WOODENCARTE:
                {
                    obj = mp_CITY_WoodenCarte;
                    break;
                }
            case eOBJECT_TYPE.CITY_TRAFFICLIGHT:
                {
                    obj = mp_CITY_TrafficLight;
                    break;
                }


            // Types missing from the cases above fall here and get no prefab.
            default:
                {
                    obj = null;
                    break;
                }
        }


        return obj;
    }






}
