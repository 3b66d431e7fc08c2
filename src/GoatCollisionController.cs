/*
 * Turns the player's collisions into breakable-prop reactions. On each physics contact, the struck
 * object's tag picks a branch that reports the parent group to ObjectsHandler and gives every
 * piece listed in the parent's ObjectID a Rigidbody, mass and enabled collider. The branch then
 * shows the group's particle, pushes the struck piece with an impulse and reports the hit to
 * GameplayManager once per group. Sheep, enemy goats and characters get their own reactions
 * instead, and the city theme routes every contact through a separate handler with a fixed piece
 * mass. Trigger contacts handle death zones, attack animations and environment toggling, but only
 * while the character controller is active.
 */
using UnityEngine;

public class GoatCollisionController : MonoBehaviour
{
	public	ForceMode	_forceMode;
	/// <summary>
	/// Impulse strength used only for FruitBox hits; the other branches pass their own fixed
	/// strengths to ApplyForceForColliderObj.
	/// </summary>
	public	float		mf_Force	=	1000.0f;
	/// <summary>
	/// The tag checks form an else-if chain, so at most one branch runs per contact and a tag
	/// matching none is ignored. The prop branches read ObjectID from the struck object's parent,
	/// so each prop is a child piece under a parent that carries ObjectID.
	/// </summary>
	void	OnCollisionEnter(Collision _col)
	{	
		Debug.Log(" COL >>"+_col.gameObject.name);

		// The city theme bypasses the whole tag chain below, and the return keeps both handlers
		// from running on one contact.
		if(GlobalVariables.mGameTheme== eGAME_THEME.CITY)
		{
			CityThemeCollisionHandler(_col);
			return;
		}
		if(_col.gameObject.tag=="EnemySheep")
		{	
			// Direction opposite the player's own velocity, normalized. For example, moving at
			// (0,0,4) gives (0,0,-1), and a zero velocity normalizes to a zero vector.
			Vector3 forceVector = (-gameObject.GetComponent<Rigidbody>().velocity).normalized;
			_col.gameObject.GetComponent<SheepController>().OnCollidedWithPlayer(forceVector);
		}

		//Dynamic Objects Collision Conditions
		else if(_col.gameObject.tag =="CoinBox")
		{
			// The parent group is handed to ObjectsHandler before any of its pieces are made
			// physical.
			ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
			ObjectID _id	=	_col.transform.parent.gameObject.GetComponent<ObjectID>();

			// The breakup loop runs only while the struck piece still lacks a Rigidbody. Once it
			// has one, later hits skip the loop and only push it again.
			if(!_col.gameObject.GetComponent<Rigidbody>())
			{	GameObject[] _obj			=	_id.objChildren;
				// Mass depends on the group's object type, and the call also restarts ObjectID's
				// collider-disable timer.
				float	_childMass			=	_id.getMassBasedOnObjectType();
				
				for(int i=0;i<_obj.Length;i++)
				{
					if(!_obj[i].GetComponent<Rigidbody>())
					{
						_obj[i].AddComponent<Rigidbody>();
					}
					_obj[i].GetComponent<Rigidbody>().drag = 0.5f; 
					setMassAndAddColliderForObject(_obj[i],_childMass);
				}
			}
			if(_id.mg_Particle)
			{
				_id.mg_Particle.SetActive(true);
			}	
			Vector3 forceVector = Vector3.up;
			// A straight-up impulse of 2.5, regardless of the player's speed or direction.
			_col.gameObject.GetComponent<Rigidbody>().AddForce(forceVector * 2.5f,ForceMode.Impulse);
			
			// Unlike most branches, the piece is destroyed two seconds later rather than
			// deactivated at once, which leaves time for it to fly.
			Destroy(_col.gameObject,2);
			// mb_ISCollided makes the group report to GameplayManager only once, even when several
			// of its pieces are hit in turn.
			if(!_id.mb_ISCollided)
			{
				_id.mb_ISCollided =	true;
				GameplayManager.Instance.onObjectCollided(_id.mObjectType,_col.gameObject.transform.position);
			}
		}
		else if(_col.gameObject.tag == "EnemyGoat")
		{	
			Vector3 forceVector = (-gameObject.GetComponent<Rigidbody>().velocity).normalized;
			_col.gameObject.GetComponent<EnemyGoatCharacter>().OnCollidedWithPlayer(forceVector);
		}
		else if(_col.gameObject.tag =="Character" && _col.gameObject.GetComponent<Animator>())
		{
			// The Animator is turned off before HumoidCollision takes over, so animation no longer
			// drives the body. The collider is disabled so the player does not hit it again.
			_col.gameObject.GetComponent<Animator>().enabled = false;
			_col.gameObject.GetComponent<Collider>().enabled = false;
			_col.gameObject.GetComponent<HumoidCollision>().createBloodParticle();
		}
		else if(_col.gameObject.tag =="FruitBox")
		{
			ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
			ObjectID _id	=	_col.transform.parent.gameObject.GetComponent<ObjectID>();
			if(!_col.gameObject.GetComponent<Rigidbody>())
			{	GameObject[] _obj=_id.objChildren;
				float	_childMass			=	_id.getMassBasedOnObjectType();
				
				for(int i=0;i<_obj.Length;i++)
				{
					if(!_obj[i].GetComponent<Rigidbody>())
					{
						_obj[i].AddComponent<Rigidbody>();
					}
					setMassAndAddColliderForObject(_obj[i],_childMass);
				}
			}
			if(_id.mg_Particle)
			{
				_id.mg_Particle.SetActive(true);
			}
			// Pushes the struck piece along the reverse of the player's velocity with strength
			// mf_Force.
			ApplyForceForColliderObj(mf_Force,_col.gameObject);
			if(!_id.mb_ISCollided)
			{
				_id.mb_ISCollided =	true;
				GameplayManager.Instance.onObjectCollided(_id.mObjectType,_col.gameObject.transform.position);
			}
		}
		else if(_col.gameObject.tag =="WoodenBox")
		{
			ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
			ObjectID _id	=	_col.transform.parent.gameObject.GetComponent<ObjectID>();
			if(!_col.gameObject.GetComponent<Rigidbody>())
			{	
				GameObject[] _obj			=	_id.objChildren;
				float	_childMass			=	_id.getMassBasedOnObjectType();

				for(int i=0;i<_obj.Length;i++)
				{
					if(!_obj[i].GetComponent<Rigidbody>())
					{
						_obj[i].AddComponent<Rigidbody>();
					}
					setMassAndAddColliderForObject(_obj[i],_childMass);
				}
			}
			if(_id.mg_Particle)
			{
				_id.mg_Particle.SetActive(true);
			}	
			_col.gameObject.GetComponent<Rigidbody>().drag = 0.5f; 
			// Impulse is (up + player velocity) * 2, so faster running throws harder. For example,
			// a velocity of (0,0,6) gives an impulse of (0,2,12).
			Vector3 forceVector = Vector3.up + gameObject.GetComponent<Rigidbody>().velocity;
			_col.gameObject.GetComponent<Rigidbody>().AddForce(forceVector * 2,ForceMode.Impulse);
			if(!_id.mb_ISCollided)
			{
				_id.mb_ISCollided =	true;
				GameplayManager.Instance.onObjectCollided(_id.mObjectType,_col.gameObject.transform.position);
			}
			// The struck piece is deactivated in the same frame as its impulse, while the rest of
			// the group stays active as loose physics pieces.
			_col.gameObject.SetActive(false);
		}
		else if(_col.gameObject.tag =="Cart" || _col.gameObject.tag =="Wheel" ||_col.gameObject.tag =="FruitShop")
		{
			ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
			ObjectID _id	=	_col.transform.parent.gameObject.GetComponent<ObjectID>();
			if(!_col.gameObject.GetComponent<Rigidbody>())
			{	GameObject[] _obj=_id.objChildren;
				float	_childMass			=	_id.getMassBasedOnObjectType();
				
				for(int i=0;i<_obj.Length;i++)
				{
					if(!_obj[i].GetComponent<Rigidbody>())
					{
						_obj[i].AddComponent<Rigidbody>();
					}
					setMassAndAddColliderForObject(_obj[i],_childMass);
				}
			}
			if(_id.mg_Particle)
			{
				_id.mg_Particle.SetActive(true);
			}
			// Carts, wheels and shops share a weaker push of 2 along the reverse of the player's
			// velocity.
			ApplyForceForColliderObj(2.0f,_col.gameObject);

			if(!_id.mb_ISCollided)
			{
				_id.mb_ISCollided =	true;
				GameplayManager.Instance.onObjectCollided(_id.mObjectType,_col.gameObject.transform.position);
			}
			_col.gameObject.SetActive(false);
		}
		else if(_col.gameObject.tag == "BananaTree")
		{
			ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
			ObjectID _id	=	_col.transform.parent.gameObject.GetComponent<ObjectID>();
			if(!_col.gameObject.GetComponent<Rigidbody>())
			{	GameObject[] _obj	=	_id.objChildren;
				float	_childMass			=	_id.getMassBasedOnObjectType();

				for(int i=0;i<_obj.Length;i++)
				{
					if(!_obj[i].GetComponent<Rigidbody>())
					{
						_obj[i].AddComponent<Rigidbody>();
					}
					setMassAndAddColliderForObject(_obj[i],_childMass);
				}
			}
			if(_id.mg_Particle)
			{
				_id.mg_Particle.SetActive(true);
			}
			// Banana trees get a push of 5, between the cart value and the Wood value.
			ApplyForceForColliderObj(5.0f,_col.gameObject);
			if(!_id.mb_ISCollided)
			{
				_id.mb_ISCollided =	true;
				GameplayManager.Instance.onObjectCollided(_id.mObjectType,_col.gameObject.transform.position);
			}
			_col.gameObject.SetActive(false);
		}
		else if(_col.gameObject.tag =="Fence")
		{
			ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
			ObjectID _id	=	_col.transform.parent.gameObject.GetComponent<ObjectID>();
			if(!_col.gameObject.GetComponent<Rigidbody>())
			{	
				GameObject[] _obj			=	_id.objChildren;
				float	_childMass			=	_id.getMassBasedOnObjectType();

				
				for(int i=0;i<_obj.Length;i++)
				{
					if(!_obj[i].GetComponent<Rigidbody>())
					{
						_obj[i].AddComponent<Rigidbody>();
					}
					setMassAndAddColliderForObject(_obj[i],_childMass);
				}
			}
			if(_id.mg_Particle)
			{
				_id.mg_Particle.SetActive(true);
			}
			ApplyForceForColliderObj(2.0f,_col.gameObject);
			if(!_id.mb_ISCollided)
			{
				_id.mb_ISCollided =	true;
				GameplayManager.Instance.onObjectCollided(_id.mObjectType,_col.gameObject.transform.position);
			}
			_col.gameObject.SetActive(false);
		}
		else if(_col.gameObject.tag =="Pumpkin")
		{
			ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
			ObjectID _id	=	_col.transform.parent.gameObject.GetComponent<ObjectID>();
			if(!_col.gameObject.GetComponent<Rigidbody>())
			{	
				GameObject[] _obj			=	_id.objChildren;
				float	_childMass			=	_id.getMassBasedOnObjectType();

				for(int i=0;i<_obj.Length;i++)
				{
					if(!_obj[i].GetComponent<Rigidbody>())
					{
						_obj[i].AddComponent<Rigidbody>();
					}
					_obj[i].GetComponent<Rigidbody>().drag 	= 0.5f; 
					setMassAndAddColliderForObject(_obj[i],_childMass);
					// Comparing instance IDs finds the struck piece itself within the group, and
					// that piece is made ten times heavier than its siblings. For example, a
					// PUMPKIN mass of 1.0 gives 10, or about 3.33 in car mode.
					if(_obj[i].GetInstanceID()==_col.gameObject.GetInstanceID())
					{
						_obj[i].GetComponent<Rigidbody>().mass = 	_childMass * 10.0f;
					}
				}
			}
			if(_id.mg_Particle)
			{
				_id.mg_Particle.SetActive(true);
			}	
			// Impulse (0,1,1) * 2.5 = (0,2.5,2.5), pushing up and along world +Z whatever the
			// player's direction.
			Vector3 forceVector = Vector3.up + new Vector3(0,0,1);
			_col.gameObject.GetComponent<Rigidbody>().AddForce(forceVector * 2.5f,ForceMode.Impulse);
			if(!_id.mb_ISCollided)
			{
				_id.mb_ISCollided =	true;
				GameplayManager.Instance.onObjectCollided(_id.mObjectType,_col.gameObject.transform.position);
			}
			_col.gameObject.SetActive(false);
		}
		else if(_col.gameObject.tag =="Cabbage"|| _col.gameObject.tag =="RedFlower")
		{
			ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
			ObjectID _id	=	_col.transform.parent.gameObject.GetComponent<ObjectID>();
			if(!_col.gameObject.GetComponent<Rigidbody>())
			{	
				GameObject[] _obj			=	_id.objChildren;
				float	_childMass			=	_id.getMassBasedOnObjectType();

				for(int i=0;i<_obj.Length;i++)
				{
					if(!_obj[i].GetComponent<Rigidbody>())
					{
						_obj[i].AddComponent<Rigidbody>();
					}
					_obj[i].GetComponent<Rigidbody>().drag = 0.5f; 
					setMassAndAddColliderForObject(_obj[i],_childMass);
				}
			}
			if(_id.mg_Particle)
			{
				_id.mg_Particle.SetActive(true);
			}	
			Vector3 forceVector = Vector3.up;
			_col.gameObject.GetComponent<Rigidbody>().AddForce(forceVector * 2.5f,ForceMode.Impulse);
			if(!_id.mb_ISCollided)
			{
				_id.mb_ISCollided =	true;
				GameplayManager.Instance.onObjectCollided(_id.mObjectType,_col.gameObject.transform.position);
			}
			_col.gameObject.SetActive(false);
		}
		else if(_col.gameObject.tag =="Grapes")
		{
			// Grapes neither deactivate nor destroy the struck piece, so it stays in the scene
			// after its upward push of 1.5.
			ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
			ObjectID _id	=	_col.transform.parent.gameObject.GetComponent<ObjectID>();
			if(!_col.gameObject.GetComponent<Rigidbody>())
			{	
				GameObject[] _obj			=	_id.objChildren;
				float	_childMass			=	_id.getMassBasedOnObjectType();

				for(int i=0;i<_obj.Length;i++)
				{
					if(!_obj[i].GetComponent<Rigidbody>())
					{
						_obj[i].AddComponent<Rigidbody>();
					}
					_obj[i].GetComponent<Rigidbody>().drag = 0.5f; 
					setMassAndAddColliderForObject(_obj[i],_childMass);
				}
			}
			if(_id.mg_Particle)
			{
				_id.mg_Particle.SetActive(true);
			}	
			Vector3 forceVector = Vector3.up;
			_col.gameObject.GetComponent<Rigidbody>().AddForce(forceVector * 1.5f,ForceMode.Impulse);
			if(!_id.mb_ISCollided)
			{
				_id.mb_ISCollided =	true;
				GameplayManager.Instance.onObjectCollided(_id.mObjectType,_col.gameObject.transform.position);
			}
				
		}
		else if(_col.gameObject.tag =="Sunflower")
		{
			ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
			ObjectID _id	=	_col.transform.parent.gameObject.GetComponent<ObjectID>();
			if(!_col.gameObject.GetComponent<Rigidbody>())
			{	
				GameObject[] _obj			=	_id.objChildren;
				float	_childMass			=	_id.getMassBasedOnObjectType();

				for(int i=0;i<_obj.Length;i++)
				{
					if(!_obj[i].GetComponent<Rigidbody>())
					{
						_obj[i].AddComponent<Rigidbody>();
					}
					_obj[i].GetComponent<Rigidbody>().drag = 0.5f; 
					setMassAndAddColliderForObject(_obj[i],_childMass);
				}
			}
			if(_id.mg_Particle)
			{
				_id.mg_Particle.SetActive(true);
			}	
			Vector3 forceVector = Vector3.up;
			_col.gameObject.GetComponent<Rigidbody>().AddForce(forceVector * 2.5f,ForceMode.Impulse);
			if(!_id.mb_ISCollided)
			{
				_id.mb_ISCollided =	true;
				GameplayManager.Instance.onObjectCollided(_id.mObjectType,_col.gameObject.transform.position);
			}
			_col.gameObject.SetActive(false);
		}
		else if(_col.gameObject.tag =="Wood")
		{
			ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
			ObjectID _id	=	_col.transform.parent.gameObject.GetComponent<ObjectID>();
			if(!_col.gameObject.GetComponent<Rigidbody>())
			{	
				GameObject[] _obj			=	_id.objChildren;
				float	_childMass			=	_id.getMassBasedOnObjectType();

				for(int i=0;i<_obj.Length;i++)
				{
					if(!_obj[i].GetComponent<Rigidbody>())
					{
						_obj[i].AddComponent<Rigidbody>();
					}
					// Wood uses the lowest drag of the prop branches, 0.1, so its pieces slow down
					// least.
					_obj[i].GetComponent<Rigidbody>().drag = 0.1f; 
					setMassAndAddColliderForObject(_obj[i],_childMass);
				}
				// Here the struck piece is deactivated only when the breakup loop ran. If it
				// already had a Rigidbody, it stays active and just takes the push.
				_col.gameObject.SetActive(false);
			}
			if(_id.mg_Particle)
			{
				_id.mg_Particle.SetActive(true);
			}	
			// Push of 10 against the player's velocity. For example, moving at (0,0,5) gives an
			// impulse of (0,0,-10).
			ApplyForceForColliderObj(10f,_col.gameObject);
			if(!_id.mb_ISCollided)
			{
				_id.mb_ISCollided =	true;
				GameplayManager.Instance.onObjectCollided(_id.mObjectType,_col.gameObject.transform.position);
			}
		}
		else if(_col.gameObject.tag =="Barrel" || _col.gameObject.tag =="Pot")
		{
			ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
			ObjectID _id	=	_col.transform.parent.gameObject.GetComponent<ObjectID>();
			if(!_col.gameObject.GetComponent<Rigidbody>())
			{	
				GameObject[] _obj			=	_id.objChildren;
				float	_childMass			=	_id.getMassBasedOnObjectType();

				for(int i=0;i<_obj.Length;i++)
				{
					if(!_obj[i].GetComponent<Rigidbody>())
					{
						_obj[i].AddComponent<Rigidbody>();
					}
					_obj[i].GetComponent<Rigidbody>().drag 	= 	0.2f; 
					setMassAndAddColliderForObject(_obj[i],_childMass);
				}
			}
			if(_id.mg_Particle)
			{
				_id.mg_Particle.SetActive(true);
			}	
			// Impulse is (0.5 up + player velocity) * 2.5. For example, a velocity of (0,0,4)
			// gives (0,1.25,10).
			Vector3 forceVector = Vector3.up * 0.5f + gameObject.GetComponent<Rigidbody>().velocity;
			_col.gameObject.GetComponent<Rigidbody>().AddForce(forceVector * 2.5f,ForceMode.Impulse);
			if(!_id.mb_ISCollided)
			{
				_id.mb_ISCollided =	true;
				GameplayManager.Instance.onObjectCollided(_id.mObjectType,_col.gameObject.transform.position);
			}
			_col.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Expects the caller to have already added a Rigidbody and the piece to have a Collider.
	/// Enabling the collider lets pieces whose colliders were disabled, for example by ObjectID's
	/// timer, collide again.
	/// </summary>
	void setMassAndAddColliderForObject(GameObject _obj ,float mass)
	{
		Rigidbody _rgb			=   _obj.GetComponent<Rigidbody>();
		_rgb.mass 				= 	mass;
		_obj.GetComponent<Collider>().enabled = true;
	}
	/// <summary>
	/// Adds a Rigidbody if missing, sets drag 0.2 and applies an impulse of forceSpeed along the
	/// normalized reverse of this player's velocity. Strength therefore does not grow with speed,
	/// and a standing player produces no push.
	/// </summary>
	void	ApplyForceForColliderObj(float forceSpeed , GameObject _colObj)
	{
		if(!_colObj.GetComponent<Rigidbody>())
		{
			_colObj.AddComponent<Rigidbody>();
		}
		_colObj.GetComponent<Rigidbody>().drag 	= 	0.2f; 
		
		Vector3 forceVector = (-gameObject.GetComponent<Rigidbody>().velocity).normalized;
		_colObj.GetComponent<Rigidbody>().AddForce(forceVector *forceSpeed, ForceMode.Impulse);
	}

	/// <summary>
	/// Runs only under the character controller. The checks are separate ifs, so one trigger can
	/// both end the game and also start an attack or toggle the environment.
	/// </summary>
	void	OnTriggerEnter(Collider _col)
	{
		if(GameplayManager.Instance.mGameContoller != eGAME_CONTROLLER.Character)
			return;
		// A fail zone plays the death clip, sets the game-over state and disables the
		// CharacterController component on this object.
		if(_col.gameObject.tag =="LevelFailTrigger")
		{
			AnimationClip _deathClip	=	CharacterController.Instance.Death_Animation;
			CharacterController.Instance.m_Animation.CrossFade(_deathClip.name);
			GameplayManager.Instance.mGameState	=	eGAME_STATE.GameOverState;
			GetComponent<CharacterController>().enabled = false;
		}
		if(_col.gameObject.tag =="Water")
		{
			AnimationClip _deathClip	=	CharacterController.Instance.Death_Animation;
			CharacterController.Instance.m_Animation.CrossFade(_deathClip.name);
			GameplayManager.Instance.mGameState	=	eGAME_STATE.GameOverState;
			GetComponent<CharacterController>().enabled = false;
		}
		// Any trigger that has a Rigidbody starts Attack1, except red flowers and sunflowers.
		if(_col.gameObject.GetComponent<Rigidbody>() && _col.gameObject.tag !="RedFlower" && _col.gameObject.tag !="Sunflower")
		{
			GetComponent<CharacterController>().Attack1();
		}
		// An object whose name starts with ENV passes that name to EnvironmentController.
		if(_col.gameObject.name.StartsWith("ENV"))
		{
			EnvironmentController.Instance.SetToActiveDeactive(_col.gameObject.name);
		}
	}

	/// <summary>
	/// City-theme counterpart of the tag chain. Characters react as in the main chain, Car hits are
	/// only logged, and every other tag is treated as a breakable prop.
	/// </summary>
	void	CityThemeCollisionHandler(Collision _col)
	{
		// Untagged, static and ground surfaces and the drivable car are ignored, so running across
		// terrain breaks nothing.
		if(_col.gameObject.tag=="Untagged"||_col.gameObject.tag == "Static" || _col.gameObject.tag =="ground" || _col.gameObject.tag =="Vehicles")
		{
			return;
		}
		if(_col.gameObject.tag =="Character" && _col.gameObject.GetComponent<Animator>())
		{
			_col.gameObject.GetComponent<Animator>().enabled = false;
			_col.gameObject.GetComponent<Collider>().enabled = false;
			_col.gameObject.GetComponent<HumoidCollision>().createBloodParticle();
		}
		else if(_col.gameObject.tag =="Car")
		{
			Debug.Log("Car Collided");
		}
		else
		{
			
			ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
			ObjectID _id	=	_col.transform.parent.gameObject.GetComponent<ObjectID>();
			if(!_col.gameObject.GetComponent<Rigidbody>())
			{
				GameObject[] _obj			=	_id.objChildren;
				// A fixed mass of 1.0 replaces getMassBasedOnObjectType here. The type table and
				// its car-mode division do not apply, and ObjectID's timer is not restarted.
				float	_childMass			=	1.0f;

				for(int i=0;i<_obj.Length;i++)
				{
					if(!_obj[i].GetComponent<Rigidbody>())
					{
						_obj[i].AddComponent<Rigidbody>();
					}
					_obj[i].GetComponent<Rigidbody>().drag 	= 	0.1f; 
					setMassAndAddColliderForObject(_obj[i],_childMass);
				}
			}
			if(_id.mg_Particle)
			{
				_id.mg_Particle.SetActive(true);
			}	
			Vector3 forceVector =	Vector3.up;
			// Straight-up impulse of 1.5. The struck piece is not deactivated in this handler.
			_col.gameObject.GetComponent<Rigidbody>().AddForce(forceVector * 1.5f,ForceMode.Impulse);
		
			if(!_id.mb_ISCollided)
			{
				_id.mb_ISCollided =	true;
				GameplayManager.Instance.onObjectCollided(_id.mObjectType,_col.gameObject.transform.position);
			}
		}
	}
	
}
