/*
 * Holds per-group data for a breakable prop: its type, the piece objects that break loose, an
 * optional particle object and a flag set once the player has hit it. Collision code reads these
 * fields and calls getMassBasedOnObjectType, which also restarts the timer that CustomUpdateUpdate
 * uses to disable the pieces' colliders in car mode.
 */
using UnityEngine;

public class ObjectID : MonoBehaviour
{
	public	eOBJECT_TYPE	mObjectType;
	public	Vector3			mv_ObjectPosition;
	public	Vector3			mv_ObjectRotation;
	public	bool			mb_ISCollided;
	public	GameObject		mg_Particle;
	public	GameObject[]	objChildren;

	float delayTime;
	float RestTime = 4.0f; 
	// Use this for initialization
	void Start () {
		mv_ObjectPosition	=	transform.position;
		mv_ObjectRotation	=	transform.eulerAngles;
		
	}
	
	
	/// <summary>
	/// Not a Unity message, so it runs only when called from elsewhere. The timer counts only after
	/// a hit and only in car mode. Every 4 seconds of accumulated time it disables all piece
	/// colliders and starts counting again.
	/// </summary>
	public	void	CustomUpdateUpdate()
	{
		if(!mb_ISCollided)
			return;

		if(GameplayManager.Instance.mGameContoller==eGAME_CONTROLLER.Car)
		{
			delayTime+=Time.deltaTime;
			if(delayTime>=RestTime)
			{
				delayTime = 0;
				destroyRigidBodiesOfAllChild();
			}
		}
	}
	
	void	destroyRigidBodiesOfAllChild()
	{
		foreach(GameObject obj in objChildren) 
		{
			obj.GetComponent<Collider>().enabled = false;
		}
	}

	/// <summary>
	/// Types without a case keep 1.0. In car mode the mass is divided by 3, so CART's 5.0 becomes
	/// about 1.67.
	/// </summary>
	public	float	getMassBasedOnObjectType()
	{
		float l_FinalMass = 1.0f;
		delayTime = 0;
		switch(mObjectType)
		{
		case eOBJECT_TYPE.WOODENBOX:
			l_FinalMass = 0.5f;
			break;
		case eOBJECT_TYPE.APPLE_FRUIT_BOX:
		case eOBJECT_TYPE.WATERMELON_BOX:
		case eOBJECT_TYPE.MANGO_BOX:
			l_FinalMass = 1.25f;
			break;

		case eOBJECT_TYPE.CART:
			l_FinalMass = 5.0f;
			break;
		case eOBJECT_TYPE.CART_WHEEL:
			l_FinalMass = 3.0f;
			break;
		
		case eOBJECT_TYPE.BANANA_TREE:
			l_FinalMass = 5.0f;
			break;
		case eOBJECT_TYPE.FENCE:	
			l_FinalMass = 2.0f;
			break;
		
		case eOBJECT_TYPE.CABBAGE:
			l_FinalMass = 1.0f;
			break;
		
		case eOBJECT_TYPE.PUMPKIN:
			l_FinalMass = 1.0f;
			break;

		case eOBJECT_TYPE.GRAPES:
			l_FinalMass = 2.0f;
			break;

		case eOBJECT_TYPE.REDFLOWER:
			l_FinalMass = 4.0f;
			break;

		case eOBJECT_TYPE.SUNFLOWER:
			l_FinalMass = 1.0f;
		break;
		
		case eOBJECT_TYPE.WOOD:
			l_FinalMass = 2.0f;
			break;
		
		case eOBJECT_TYPE.BARREL:
			l_FinalMass = 0.25f;
			break;
		
		case eOBJECT_TYPE.POT:
			l_FinalMass = 0.5f;
			break;

		case eOBJECT_TYPE.FRUIT_SHOP:
			l_FinalMass = 0.50f;
			break;
		case eOBJECT_TYPE.WOODEN_BUCKET:
			l_FinalMass = 0.5f;
			break;
		case eOBJECT_TYPE.WOODEN_BOX_1:
		case eOBJECT_TYPE.WOODEN_BOX_2:
		case eOBJECT_TYPE.WOODEN_BOX_3:
			l_FinalMass = 0.25f;
			break;

		}

		if(GameplayManager.Instance.mGameContoller ==eGAME_CONTROLLER.Car)
		{
			l_FinalMass/=3.0f;
		}
		return l_FinalMass;
	}

}
