/*
 * Reacts to the player car's physics contacts by tag. When the car hits a breakable prop, it turns
 * the prop's pieces into loose rigidbodies, lights its particle effect, may push the struck piece,
 * and reports the hit to GameplayManager only the first time. Enemy animals and characters are
 * handed to their own components instead. In the CITY theme, OnCollisionEnter sends every hit to
 * CityThemeCollisionHandler, which uses fixed physics values. Entering a "Water" trigger ends the
 * game, and continued contact with tagged props is passed on to their ObjectID every physics step.
 */
using UnityEngine;

/// <summary>
/// Must sit on the car object that owns the Rigidbody, because the push direction is read from this
/// object's own Rigidbody velocity.
/// </summary>
public class CarCollisionHandler : MonoBehaviour
{
    public ForceMode _forceMode;

    /// <summary>
    /// Impulse size used only for FruitBox hits. Other tags pass fixed sizes of 2, 5 or 7 to
    /// ApplyForceForColliderObj, or add an upward impulse directly.
    /// </summary>
    public float mf_Force = 1000f;

    /// <summary>
    /// Every prop branch below relies on the hit collider's parent carrying an ObjectID whose
    /// objChildren are the pieces that break apart. The branches differ only in drag, in the push
    /// they apply and in whether the struck piece gets extra mass.
    /// </summary>
    private void OnCollisionEnter(Collision _col)
    {
        // The theme check comes before any tag test, so in the CITY theme none of the branches
        // below run.
        if (GlobalVariables.mGameTheme == eGAME_THEME.CITY)
        {
            CityThemeCollisionHandler(_col);
            return;
        }
        // Sheep receive no rigidbody changes here. SheepController gets the direction opposite to
        // the car's velocity and handles the reaction itself.
        if (_col.gameObject.tag == "EnemySheep")
        {
            // Unity returns a zero vector when normalizing a near-zero velocity, so a stationary
            // car passes a zero direction.
            Vector3 pushDirection = -gameObject.GetComponent<Rigidbody>().velocity.normalized;
            _col.gameObject.GetComponent<SheepController>().OnCollidedWithPlayer(pushDirection);
        }
        else if (_col.gameObject.tag == "CoinBox")
        {
            // The parent is reported to ObjectsHandler on every hit, before the once-only guard
            // further down, so repeated hits call it again.
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID objectID = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            // If the struck object already has a Rigidbody, the prop is treated as already broken
            // and its pieces are left as they are.
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                // One mass value from the object's type is applied to every piece, so all
                // fragments of a prop weigh the same.
                float massBasedOnObjectType = objectID.getMassBasedOnObjectType();
                foreach (GameObject piece in objectID.objChildren)
                {
                    if (!piece.GetComponent<Rigidbody>())
                    {
                        piece.AddComponent<Rigidbody>();
                    }
                    // Light drag lets coin-box pieces keep moving longer than pieces given 0.2
                    // drag elsewhere.
                    piece.GetComponent<Rigidbody>().drag = 0.5f;
                    setMassAndAddColliderForObject(piece, massBasedOnObjectType);
                }
            }
            // The particle object is optional; a null reference skips activation.
            if (objectID.mg_Particle)
            {
                objectID.mg_Particle.SetActive(true);
            }
            // This needs the struck object to have a Rigidbody by now, either from before or from
            // the loop above when it is one of objChildren. The push is straight up rather than
            // away from the car.
            _col.gameObject.GetComponent<Rigidbody>().AddForce(Vector3.up * 2.5f, ForceMode.Impulse);
            // Only the struck piece is removed two seconds later; the other pieces stay in the
            // scene.
            Destroy(_col.gameObject, 2f);
            // The flag makes onObjectCollided fire once per prop even when the car hits it again
            // or touches a second piece.
            if (!objectID.mb_ISCollided)
            {
                objectID.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(objectID.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "EnemyGoat" && !_col.gameObject.GetComponent<EnemyGoatCharacter>().mb_IsCollided)
        {
            // Goats are only pushed while their own mb_IsCollided flag is false, which the branch
            // condition checks before this line.
            Vector3 pushDirection = -gameObject.GetComponent<Rigidbody>().velocity.normalized;
            _col.gameObject.GetComponent<EnemyGoatCharacter>().OnCollidedWithPlayer(pushDirection);
        }
        else if (_col.gameObject.tag == "Character" && _col.gameObject.GetComponent<Animator>())
        {
            // Turning off the Animator and then the character's collider stops further contacts
            // with that collider. The blood effect is created once for this hit.
            _col.gameObject.GetComponent<Animator>().enabled = false;
            _col.gameObject.GetComponent<Collider>().enabled = false;
            _col.gameObject.GetComponent<HumoidCollision>().createBloodParticle();
        }
        else if (_col.gameObject.tag == "FruitBox")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID objectID = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                float massBasedOnObjectType = objectID.getMassBasedOnObjectType();
                foreach (GameObject piece in objectID.objChildren)
                {
                    if (!piece.GetComponent<Rigidbody>())
                    {
                        piece.AddComponent<Rigidbody>();
                    }
                    setMassAndAddColliderForObject(piece, massBasedOnObjectType);
                }
            }
            if (objectID.mg_Particle)
            {
                objectID.mg_Particle.SetActive(true);
            }
            // FruitBox uses mf_Force, so with the default of 1000 and the car moving along +z, the
            // struck piece gets an impulse of (0, 0, -1000).
            ApplyForceForColliderObj(mf_Force, _col.gameObject);
            if (!objectID.mb_ISCollided)
            {
                objectID.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(objectID.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "WoodenBox")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID objectID = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                float massBasedOnObjectType = objectID.getMassBasedOnObjectType();
                foreach (GameObject piece in objectID.objChildren)
                {
                    if (!piece.GetComponent<Rigidbody>())
                    {
                        piece.AddComponent<Rigidbody>();
                    }
                    setMassAndAddColliderForObject(piece, massBasedOnObjectType);
                }
            }
            if (objectID.mg_Particle)
            {
                objectID.mg_Particle.SetActive(true);
            }
            // WoodenBox pieces get no push at all; they fall only under gravity and contact.
            if (!objectID.mb_ISCollided)
            {
                objectID.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(objectID.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "Cart" || _col.gameObject.tag == "Wheel" || _col.gameObject.tag == "FruitShop")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID objectID = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                float massBasedOnObjectType = objectID.getMassBasedOnObjectType();
                foreach (GameObject piece in objectID.objChildren)
                {
                    if (!piece.GetComponent<Rigidbody>())
                    {
                        piece.AddComponent<Rigidbody>();
                    }
                    setMassAndAddColliderForObject(piece, massBasedOnObjectType);
                }
            }
            if (objectID.mg_Particle)
            {
                objectID.mg_Particle.SetActive(true);
            }
            // Cart, Wheel and FruitShop share a small impulse of 2 opposite the car's motion.
            ApplyForceForColliderObj(2f, _col.gameObject);
            if (!objectID.mb_ISCollided)
            {
                objectID.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(objectID.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "BananaTree")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID objectID = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                float massBasedOnObjectType = objectID.getMassBasedOnObjectType();
                foreach (GameObject piece in objectID.objChildren)
                {
                    if (!piece.GetComponent<Rigidbody>())
                    {
                        piece.AddComponent<Rigidbody>();
                    }
                    setMassAndAddColliderForObject(piece, massBasedOnObjectType);
                }
            }
            if (objectID.mg_Particle)
            {
                objectID.mg_Particle.SetActive(true);
            }
            // The push of 5 goes opposite the car's velocity and resets the piece's drag to 0.2.
            ApplyForceForColliderObj(5f, _col.gameObject);
            if (!objectID.mb_ISCollided)
            {
                objectID.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(objectID.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "Fence")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID objectID = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                float massBasedOnObjectType = objectID.getMassBasedOnObjectType();
                foreach (GameObject piece in objectID.objChildren)
                {
                    if (!piece.GetComponent<Rigidbody>())
                    {
                        piece.AddComponent<Rigidbody>();
                    }
                    setMassAndAddColliderForObject(piece, massBasedOnObjectType);
                }
            }
            if (objectID.mg_Particle)
            {
                objectID.mg_Particle.SetActive(true);
            }
            // Same handling as BananaTree: break, particle, an impulse of 5, then the single
            // report.
            ApplyForceForColliderObj(5f, _col.gameObject);
            if (!objectID.mb_ISCollided)
            {
                objectID.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(objectID.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "Pumpkin")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID objectID = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                float massBasedOnObjectType = objectID.getMassBasedOnObjectType();
                foreach (GameObject piece in objectID.objChildren)
                {
                    if (!piece.GetComponent<Rigidbody>())
                    {
                        piece.AddComponent<Rigidbody>();
                    }
                    piece.GetComponent<Rigidbody>().drag = 0.5f;
                    setMassAndAddColliderForObject(piece, massBasedOnObjectType);
                    // The struck piece is picked out by instance ID, so only that one fragment is
                    // made heavier.
                    if (piece.GetInstanceID() == _col.gameObject.GetInstanceID())
                    {
                        // This overrides the mass set just above. For a type mass of 2, the other
                        // pieces weigh 2 and the struck piece weighs 20, so the following push
                        // moves it less.
                        piece.GetComponent<Rigidbody>().mass = massBasedOnObjectType * 10f;
                    }
                }
            }
            if (objectID.mg_Particle)
            {
                objectID.mg_Particle.SetActive(true);
            }
            ApplyForceForColliderObj(5f, _col.gameObject);
            if (!objectID.mb_ISCollided)
            {
                objectID.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(objectID.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "Cabbage" || _col.gameObject.tag == "RedFlower")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID objectID = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                float massBasedOnObjectType = objectID.getMassBasedOnObjectType();
                foreach (GameObject piece in objectID.objChildren)
                {
                    if (!piece.GetComponent<Rigidbody>())
                    {
                        piece.AddComponent<Rigidbody>();
                    }
                    piece.GetComponent<Rigidbody>().drag = 0.5f;
                    setMassAndAddColliderForObject(piece, massBasedOnObjectType);
                }
            }
            if (objectID.mg_Particle)
            {
                objectID.mg_Particle.SetActive(true);
            }
            // Cabbage and RedFlower get an upward impulse of 2.5 instead of a push away from the
            // car. As with CoinBox, the struck object must already have a Rigidbody.
            _col.gameObject.GetComponent<Rigidbody>().AddForce(Vector3.up * 2.5f, ForceMode.Impulse);
            if (!objectID.mb_ISCollided)
            {
                objectID.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(objectID.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "Grapes")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID objectID = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                float massBasedOnObjectType = objectID.getMassBasedOnObjectType();
                foreach (GameObject piece in objectID.objChildren)
                {
                    if (!piece.GetComponent<Rigidbody>())
                    {
                        piece.AddComponent<Rigidbody>();
                    }
                    piece.GetComponent<Rigidbody>().drag = 0.5f;
                    setMassAndAddColliderForObject(piece, massBasedOnObjectType);
                }
            }
            if (objectID.mg_Particle)
            {
                objectID.mg_Particle.SetActive(true);
            }
            // Grapes get a smaller upward impulse of 1.5.
            _col.gameObject.GetComponent<Rigidbody>().AddForce(Vector3.up * 1.5f, ForceMode.Impulse);
            if (!objectID.mb_ISCollided)
            {
                objectID.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(objectID.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "Sunflower")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID objectID = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                float massBasedOnObjectType = objectID.getMassBasedOnObjectType();
                foreach (GameObject piece in objectID.objChildren)
                {
                    if (!piece.GetComponent<Rigidbody>())
                    {
                        piece.AddComponent<Rigidbody>();
                    }
                    piece.GetComponent<Rigidbody>().drag = 0.5f;
                    setMassAndAddColliderForObject(piece, massBasedOnObjectType);
                }
            }
            if (objectID.mg_Particle)
            {
                objectID.mg_Particle.SetActive(true);
            }
            _col.gameObject.GetComponent<Rigidbody>().AddForce(Vector3.up * 2.5f, ForceMode.Impulse);
            if (!objectID.mb_ISCollided)
            {
                objectID.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(objectID.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "Wood")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID objectID = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                float massBasedOnObjectType = objectID.getMassBasedOnObjectType();
                foreach (GameObject piece in objectID.objChildren)
                {
                    if (!piece.GetComponent<Rigidbody>())
                    {
                        piece.AddComponent<Rigidbody>();
                    }
                    // Wood pieces use drag 0.2, slower to come to rest than the 0.5 fruit and
                    // plant branches.
                    piece.GetComponent<Rigidbody>().drag = 0.2f;
                    setMassAndAddColliderForObject(piece, massBasedOnObjectType);
                }
            }
            if (objectID.mg_Particle)
            {
                objectID.mg_Particle.SetActive(true);
            }
            Vector3 upAndForward = Vector3.up + Vector3.forward;
            // The impulse applied here is purely upward at 2.5.
            _col.gameObject.GetComponent<Rigidbody>().AddForce(Vector3.up * 2.5f, ForceMode.Impulse);
            if (!objectID.mb_ISCollided)
            {
                objectID.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(objectID.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "Barrel" || _col.gameObject.tag == "Pot" || _col.gameObject.tag == "WoodenBucket")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID objectID = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                float massBasedOnObjectType = objectID.getMassBasedOnObjectType();
                foreach (GameObject piece in objectID.objChildren)
                {
                    if (!piece.GetComponent<Rigidbody>())
                    {
                        piece.AddComponent<Rigidbody>();
                    }
                    // Barrel, Pot and WoodenBucket share drag 0.2 and a 1.5 upward impulse.
                    piece.GetComponent<Rigidbody>().drag = 0.2f;
                    setMassAndAddColliderForObject(piece, massBasedOnObjectType);
                }
            }
            if (objectID.mg_Particle)
            {
                objectID.mg_Particle.SetActive(true);
            }
            _col.gameObject.GetComponent<Rigidbody>().AddForce(Vector3.up * 1.5f, ForceMode.Impulse);
            if (!objectID.mb_ISCollided)
            {
                objectID.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(objectID.mObjectType, _col.gameObject.transform.position);
            }
        }
    }

    /// <summary>
    /// The piece must already have a Rigidbody and a Collider. The collider is switched on here so
    /// loose pieces collide with the ground and each other after the break.
    /// </summary>
    private void setMassAndAddColliderForObject(GameObject _obj, float mass)
    {
        _obj.GetComponent<Rigidbody>().mass = mass;
        _obj.GetComponent<Collider>().enabled = true;
    }

    /// <summary>
    /// Adds a Rigidbody if the piece has none, then applies an impulse opposite to the car's
    /// velocity. For example, forceSpeed 5 with the car moving at (0, 0, 10) gives direction (0, 0,
    /// -1) and an impulse of (0, 0, -5).
    /// </summary>
    private void ApplyForceForColliderObj(float forceSpeed, GameObject _colObj)
    {
        if (!_colObj.GetComponent<Rigidbody>())
        {
            _colObj.AddComponent<Rigidbody>();
        }
        // Drag is forced to 0.2 even when the caller set 0.5 on the same piece moments earlier.
        _colObj.GetComponent<Rigidbody>().drag = 0.2f;
        Vector3 pushDirection = -gameObject.GetComponent<Rigidbody>().velocity.normalized;
        _colObj.GetComponent<Rigidbody>().AddForce(pushDirection * forceSpeed, ForceMode.Impulse);
    }

    /// <summary>
    /// Water is a trigger, not a solid collider, so it is handled here instead of in
    /// OnCollisionEnter.
    /// </summary>
    private void OnTriggerEnter(Collider _col)
    {
        if (_col.gameObject.tag == "Water")
        {
            // Setting GameOverState and disabling CarController stops the car's Update-driven
            // control. The object and its Rigidbody stay active.
            GameplayManager.Instance.mGameState = eGAME_STATE.GameOverState;
            GetComponent<CarController>().enabled = false;
        }
    }

    /// <summary>
    /// Runs every physics step while contact lasts, unlike OnCollisionEnter, which runs once per
    /// new contact.
    /// </summary>
    private void OnCollisionStay(Collision _col)
    {
        // The && binds before ||, so this passes for any tag other than Static and Untagged;
        // "ground" passes through the first half anyway.
        if (_col.gameObject.tag != "Static" && _col.gameObject.tag != "Untagged" || _col.gameObject.tag == "ground")
        {
            // The parent check comes first so objects at the scene root or without an ObjectID are
            // skipped without a null access.
            if (_col.transform.parent && _col.transform.parent.gameObject.GetComponent<ObjectID>())
            {
                // This forwards the ongoing contact to the prop's ObjectID on every step the car
                // touches it.
                _col.transform.parent.gameObject.GetComponent<ObjectID>().CustomUpdateUpdate();
            }
        }
    }

    /// <summary>
    /// City hits skip per-type mass and tag-specific forces: any tag not filtered out or matched is
    /// broken with mass 1, drag 0.1 and an impulse of 7.
    /// </summary>
    private void CityThemeCollisionHandler(Collision _col)
    {
        // Scenery, ground, other vehicles and the player are ignored, so they never reach the
        // catch-all break branch below.
        if (_col.gameObject.tag == "Untagged" || _col.gameObject.tag == "Static" || _col.gameObject.tag == "ground" || _col.gameObject.tag == "Vehicles" || _col.gameObject.tag == "Player")
        {
            return;
        }
        if (_col.gameObject.tag == "Character" && _col.gameObject.GetComponent<Animator>())
        {
            _col.gameObject.GetComponent<Animator>().enabled = false;
            _col.gameObject.GetComponent<Collider>().enabled = false;
            _col.gameObject.GetComponent<HumoidCollision>().createBloodParticle();
        }
        else if (_col.gameObject.tag == "Car")
        {
            // The AI car is hit only while its _isCollision flag is false. OnCarhit runs first,
            // and then a Rigidbody is added so the car becomes physics-driven.
            if (!_col.gameObject.GetComponent<CarAIMovementController>()._isCollision)
            {
                _col.gameObject.GetComponent<CarAIMovementController>().OnCarhit();
                _col.gameObject.AddComponent<Rigidbody>();
            }
        }
        else
        {
            Debug.Log(_col.gameObject.tag);
            // Any remaining tag is treated as a breakable prop, so such objects need a parent with
            // an ObjectID. The tag is logged before the break.
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID objectID = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                // A fixed mass of 1 replaces the per-type mass used outside the CITY theme.
                float mass = 1f;
                foreach (GameObject piece in objectID.objChildren)
                {
                    if (!piece.GetComponent<Rigidbody>())
                    {
                        piece.AddComponent<Rigidbody>();
                    }
                    piece.GetComponent<Rigidbody>().drag = 0.1f;
                    setMassAndAddColliderForObject(piece, mass);
                }
            }
            if (objectID.mg_Particle)
            {
                objectID.mg_Particle.SetActive(true);
            }
            // This uses the largest push in the class; for a car moving along +x, the struck piece
            // gets (-7, 0, 0).
            ApplyForceForColliderObj(7f, _col.gameObject);
            if (!objectID.mb_ISCollided)
            {
                objectID.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(objectID.mObjectType, _col.gameObject.transform.position);
            }
        }
    }
}
