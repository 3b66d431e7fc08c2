using System;
using UnityEngine;

/// <summary>
/// Attached to the player's vehicle. It turns contact with tagged scene objects into break-apart
/// physics, particles and score, and ends the game when the car enters water. Most breakable tags
/// expect the struck collider to be a child of an object that carries an ObjectID.
/// </summary>
public class CarCollisionHandler : MonoBehaviour
{
    public ForceMode _forceMode;

    /// <summary>
    /// Impulse for FruitBox hits only. Other tags use fixed values of 2, 5 or 7, or a plain upward
    /// push, so this default is far stronger than the rest.
    /// </summary>
    public float mf_Force = 1000f;

    private void OnCollisionEnter(Collision _col)
    {
        if (GlobalVariables.mGameTheme == eGAME_THEME.CITY)
        {
            CityThemeCollisionHandler(_col);
            return;
        }
        if (_col.gameObject.tag == "EnemySheep")
        {
            // Pushes the sheep away from the car's direction of travel. If the car is stopped,
            // normalized velocity is the zero vector, so the direction passed on is zero too.
            Vector3 d = -base.gameObject.GetComponent<Rigidbody>().velocity.normalized;
            _col.gameObject.GetComponent<SheepController>().OnCollidedWithPlayer(d);
        }
        else if (_col.gameObject.tag == "CoinBox")
        {
            // This runs on every contact with the tag, before the mb_ISCollided check below.
            // OnDestroyObject must therefore tolerate being called more than once for the same
            // parent.
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID component = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            // The struck piece having no Rigidbody marks the first hit. Only then are the children
            // turned into loose physics bodies. Later hits on a piece that already has a body skip
            // this rebuild.
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                GameObject[] objChildren = component.objChildren;
                float massBasedOnObjectType = component.getMassBasedOnObjectType();
                GameObject[] array = objChildren;
                foreach (GameObject gameObject in array)
                {
                    if (!gameObject.GetComponent<Rigidbody>())
                    {
                        gameObject.AddComponent<Rigidbody>();
                    }
                    // Drag of 0.5 makes coin box pieces slow down faster than the 0.2 or 0.1 used
                    // in some other branches.
                    gameObject.GetComponent<Rigidbody>().drag = 0.5f;
                    this.setMassAndAddColliderForObject(gameObject, massBasedOnObjectType);
                }
            }
            if (component.mg_Particle)
            {
                component.mg_Particle.SetActive(true);
            }
            Vector3 up = Vector3.up;
            // Needs the struck piece to have a Rigidbody at this point. If it had none before, it
            // only gets one when it is listed in objChildren. The impulse is straight up: 1 × 2.5
            // = 2.5 units of impulse.
            _col.gameObject.GetComponent<Rigidbody>().AddForce(up * 2.5f, ForceMode.Impulse);
            // The struck piece is removed two seconds after the hit. Other tags in this method
            // leave their pieces in the scene.
            UnityEngine.Object.Destroy(_col.gameObject, 2f);
            // Score and the gameplay event fire once per ObjectID, even when the car touches
            // several of its pieces or hits the same object again.
            if (!component.mb_ISCollided)
            {
                component.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(component.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "EnemyGoat" && !_col.gameObject.GetComponent<EnemyGoatCharacter>().mb_IsCollided)
        {
            Vector3 d2 = -base.gameObject.GetComponent<Rigidbody>().velocity.normalized;
            _col.gameObject.GetComponent<EnemyGoatCharacter>().OnCollidedWithPlayer(d2);
        }
        else if (_col.gameObject.tag == "Character" && _col.gameObject.GetComponent<Animator>())
        {
            _col.gameObject.GetComponent<Animator>().enabled = false;
            _col.gameObject.GetComponent<Collider>().enabled = false;
            _col.gameObject.GetComponent<HumoidCollision>().createBloodParticle();
        }
        else if (_col.gameObject.tag == "FruitBox")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID component2 = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                GameObject[] objChildren2 = component2.objChildren;
                float massBasedOnObjectType2 = component2.getMassBasedOnObjectType();
                GameObject[] array2 = objChildren2;
                foreach (GameObject gameObject2 in array2)
                {
                    if (!gameObject2.GetComponent<Rigidbody>())
                    {
                        gameObject2.AddComponent<Rigidbody>();
                    }
                    // Unlike the coin box, fruit box pieces keep whatever drag their Rigidbody
                    // already had. A newly added Rigidbody uses the engine default.
                    this.setMassAndAddColliderForObject(gameObject2, massBasedOnObjectType2);
                }
            }
            if (component2.mg_Particle)
            {
                component2.mg_Particle.SetActive(true);
            }
            // The force helper adds a Rigidbody if it is missing, so this branch does not depend
            // on the struck piece being in objChildren.
            this.ApplyForceForColliderObj(mf_Force, _col.gameObject);
            if (!component2.mb_ISCollided)
            {
                component2.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(component2.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "WoodenBox")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID component3 = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                GameObject[] objChildren3 = component3.objChildren;
                float massBasedOnObjectType3 = component3.getMassBasedOnObjectType();
                GameObject[] array3 = objChildren3;
                foreach (GameObject gameObject3 in array3)
                {
                    if (!gameObject3.GetComponent<Rigidbody>())
                    {
                        gameObject3.AddComponent<Rigidbody>();
                    }
                    this.setMassAndAddColliderForObject(gameObject3, massBasedOnObjectType3);
                }
            }
            if (component3.mg_Particle)
            {
                component3.mg_Particle.SetActive(true);
            }
            // Wooden boxes get no impulse from this handler. Their pieces move only through the
            // physics contact with the car.
            if (!component3.mb_ISCollided)
            {
                component3.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(component3.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "Cart" || _col.gameObject.tag == "Wheel" || _col.gameObject.tag == "FruitShop")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID component4 = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                GameObject[] objChildren4 = component4.objChildren;
                float massBasedOnObjectType4 = component4.getMassBasedOnObjectType();
                GameObject[] array4 = objChildren4;
                foreach (GameObject gameObject4 in array4)
                {
                    if (!gameObject4.GetComponent<Rigidbody>())
                    {
                        gameObject4.AddComponent<Rigidbody>();
                    }
                    this.setMassAndAddColliderForObject(gameObject4, massBasedOnObjectType4);
                }
            }
            if (component4.mg_Particle)
            {
                component4.mg_Particle.SetActive(true);
            }
            // Impulse of 2 against the car's travel direction, much lighter than the 5 used for
            // trees, fences and pumpkins.
            this.ApplyForceForColliderObj(2f, _col.gameObject);
            if (!component4.mb_ISCollided)
            {
                component4.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(component4.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "BananaTree")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID component5 = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                GameObject[] objChildren5 = component5.objChildren;
                float massBasedOnObjectType5 = component5.getMassBasedOnObjectType();
                GameObject[] array5 = objChildren5;
                foreach (GameObject gameObject5 in array5)
                {
                    if (!gameObject5.GetComponent<Rigidbody>())
                    {
                        gameObject5.AddComponent<Rigidbody>();
                    }
                    this.setMassAndAddColliderForObject(gameObject5, massBasedOnObjectType5);
                }
            }
            if (component5.mg_Particle)
            {
                component5.mg_Particle.SetActive(true);
            }
            this.ApplyForceForColliderObj(5f, _col.gameObject);
            if (!component5.mb_ISCollided)
            {
                component5.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(component5.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "Fence")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID component6 = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                GameObject[] objChildren6 = component6.objChildren;
                float massBasedOnObjectType6 = component6.getMassBasedOnObjectType();
                GameObject[] array6 = objChildren6;
                foreach (GameObject gameObject6 in array6)
                {
                    if (!gameObject6.GetComponent<Rigidbody>())
                    {
                        gameObject6.AddComponent<Rigidbody>();
                    }
                    this.setMassAndAddColliderForObject(gameObject6, massBasedOnObjectType6);
                }
            }
            if (component6.mg_Particle)
            {
                component6.mg_Particle.SetActive(true);
            }
            this.ApplyForceForColliderObj(5f, _col.gameObject);
            if (!component6.mb_ISCollided)
            {
                component6.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(component6.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "Pumpkin")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID component7 = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                GameObject[] objChildren7 = component7.objChildren;
                float massBasedOnObjectType7 = component7.getMassBasedOnObjectType();
                GameObject[] array7 = objChildren7;
                foreach (GameObject gameObject7 in array7)
                {
                    if (!gameObject7.GetComponent<Rigidbody>())
                    {
                        gameObject7.AddComponent<Rigidbody>();
                    }
                    gameObject7.GetComponent<Rigidbody>().drag = 0.5f;
                    this.setMassAndAddColliderForObject(gameObject7, massBasedOnObjectType7);
                    // Instance IDs identify the struck piece inside the child list so that it
                    // alone can be made heavier.
                    if (gameObject7.GetInstanceID() == _col.gameObject.GetInstanceID())
                    {
                        // The struck piece becomes ten times the type mass, e.g. 2 → 20. The same
                        // impulse of 5 then moves it a tenth as much as a light piece would.
                        gameObject7.GetComponent<Rigidbody>().mass = massBasedOnObjectType7 * 10f;
                    }
                }
            }
            if (component7.mg_Particle)
            {
                component7.mg_Particle.SetActive(true);
            }
            this.ApplyForceForColliderObj(5f, _col.gameObject);
            if (!component7.mb_ISCollided)
            {
                component7.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(component7.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "Cabbage" || _col.gameObject.tag == "RedFlower")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID component8 = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                GameObject[] objChildren8 = component8.objChildren;
                float massBasedOnObjectType8 = component8.getMassBasedOnObjectType();
                GameObject[] array8 = objChildren8;
                foreach (GameObject gameObject8 in array8)
                {
                    if (!gameObject8.GetComponent<Rigidbody>())
                    {
                        gameObject8.AddComponent<Rigidbody>();
                    }
                    gameObject8.GetComponent<Rigidbody>().drag = 0.5f;
                    this.setMassAndAddColliderForObject(gameObject8, massBasedOnObjectType8);
                }
            }
            if (component8.mg_Particle)
            {
                component8.mg_Particle.SetActive(true);
            }
            // Cabbage, red flower and sunflower share a straight-up impulse of 2.5. Grapes use a
            // weaker 1.5.
            Vector3 up2 = Vector3.up;
            _col.gameObject.GetComponent<Rigidbody>().AddForce(up2 * 2.5f, ForceMode.Impulse);
            if (!component8.mb_ISCollided)
            {
                component8.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(component8.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "Grapes")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID component9 = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                GameObject[] objChildren9 = component9.objChildren;
                float massBasedOnObjectType9 = component9.getMassBasedOnObjectType();
                GameObject[] array9 = objChildren9;
                foreach (GameObject gameObject9 in array9)
                {
                    if (!gameObject9.GetComponent<Rigidbody>())
                    {
                        gameObject9.AddComponent<Rigidbody>();
                    }
                    gameObject9.GetComponent<Rigidbody>().drag = 0.5f;
                    this.setMassAndAddColliderForObject(gameObject9, massBasedOnObjectType9);
                }
            }
            if (component9.mg_Particle)
            {
                component9.mg_Particle.SetActive(true);
            }
            Vector3 up3 = Vector3.up;
            // Needs the struck grape piece to have a Rigidbody at this point, either from an
            // earlier hit or from being listed in objChildren.
            _col.gameObject.GetComponent<Rigidbody>().AddForce(up3 * 1.5f, ForceMode.Impulse);
            if (!component9.mb_ISCollided)
            {
                component9.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(component9.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "Sunflower")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID component10 = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                GameObject[] objChildren10 = component10.objChildren;
                float massBasedOnObjectType10 = component10.getMassBasedOnObjectType();
                GameObject[] array10 = objChildren10;
                foreach (GameObject gameObject10 in array10)
                {
                    if (!gameObject10.GetComponent<Rigidbody>())
                    {
                        gameObject10.AddComponent<Rigidbody>();
                    }
                    gameObject10.GetComponent<Rigidbody>().drag = 0.5f;
                    this.setMassAndAddColliderForObject(gameObject10, massBasedOnObjectType10);
                }
            }
            if (component10.mg_Particle)
            {
                component10.mg_Particle.SetActive(true);
            }
            Vector3 up4 = Vector3.up;
            _col.gameObject.GetComponent<Rigidbody>().AddForce(up4 * 2.5f, ForceMode.Impulse);
            if (!component10.mb_ISCollided)
            {
                component10.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(component10.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "Wood")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID component11 = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                GameObject[] objChildren11 = component11.objChildren;
                float massBasedOnObjectType11 = component11.getMassBasedOnObjectType();
                GameObject[] array11 = objChildren11;
                foreach (GameObject gameObject11 in array11)
                {
                    if (!gameObject11.GetComponent<Rigidbody>())
                    {
                        gameObject11.AddComponent<Rigidbody>();
                    }
                    // Drag of 0.2 lets wood pieces travel further than the 0.5 used for plants and
                    // coin boxes.
                    gameObject11.GetComponent<Rigidbody>().drag = 0.2f;
                    this.setMassAndAddColliderForObject(gameObject11, massBasedOnObjectType11);
                }
            }
            if (component11.mg_Particle)
            {
                component11.mg_Particle.SetActive(true);
            }
            // World up plus world forward, not relative to the car. Its length is about 1.414, so
            // the impulse is about 1.414 × 2.5 ≈ 3.54, angled 45° upward along world Z.
            Vector3 up5 = Vector3.up + Vector3.forward;
            _col.gameObject.GetComponent<Rigidbody>().AddForce(up5 * 2.5f, ForceMode.Impulse);
            if (!component11.mb_ISCollided)
            {
                component11.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(component11.mObjectType, _col.gameObject.transform.position);
            }
        }
        else if (_col.gameObject.tag == "Barrel" || _col.gameObject.tag == "Pot" || _col.gameObject.tag == "WoodenBucket")
        {
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID component12 = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                GameObject[] objChildren12 = component12.objChildren;
                float massBasedOnObjectType12 = component12.getMassBasedOnObjectType();
                GameObject[] array12 = objChildren12;
                foreach (GameObject gameObject12 in array12)
                {
                    if (!gameObject12.GetComponent<Rigidbody>())
                    {
                        gameObject12.AddComponent<Rigidbody>();
                    }
                    gameObject12.GetComponent<Rigidbody>().drag = 0.2f;
                    this.setMassAndAddColliderForObject(gameObject12, massBasedOnObjectType12);
                }
            }
            if (component12.mg_Particle)
            {
                component12.mg_Particle.SetActive(true);
            }
            Vector3 up6 = Vector3.up;
            // Barrel, pot and bucket get a straight-up impulse of 1.5, with no push away from the
            // car.
            _col.gameObject.GetComponent<Rigidbody>().AddForce(up6 * 1.5f, ForceMode.Impulse);
            if (!component12.mb_ISCollided)
            {
                component12.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(component12.mObjectType, _col.gameObject.transform.position);
            }
        }
    }

    /// <summary>
    /// Requires _obj to already have a Rigidbody and a Collider. The collider is switched on here
    /// because the pieces take part in collisions only once they have broken loose.
    /// </summary>
    private void setMassAndAddColliderForObject(GameObject _obj, float mass)
    {
        Rigidbody component = _obj.GetComponent<Rigidbody>();
        component.mass = mass;
        _obj.GetComponent<Collider>().enabled = true;
    }

    /// <summary>
    /// Adds a Rigidbody if needed, then pushes the object opposite to the car's velocity with the
    /// given impulse. At zero car velocity the direction is zero, so no push is applied.
    /// </summary>
    private void ApplyForceForColliderObj(float forceSpeed, GameObject _colObj)
    {
        if (!_colObj.GetComponent<Rigidbody>())
        {
            _colObj.AddComponent<Rigidbody>();
        }
        // Sets drag to 0.2 every time, overwriting the drag that the calling branch may have just
        // set on the same piece.
        _colObj.GetComponent<Rigidbody>().drag = 0.2f;
        // Pushes opposite to the car's velocity. This assumes the car's velocity points roughly at
        // the struck piece, for example when it pushes back against the car.
        Vector3 d = -base.gameObject.GetComponent<Rigidbody>().velocity.normalized;
        _colObj.GetComponent<Rigidbody>().AddForce(d * forceSpeed, ForceMode.Impulse);
    }

    private void OnTriggerEnter(Collider _col)
    {
        // Water is a trigger volume, not a solid collider, so it is handled here rather than in
        // the collision callbacks.
        if (_col.gameObject.tag == "Water")
        {
            // Game over is set before the controller is disabled, so the car stops taking input on
            // the same frame the state changes.
            GameplayManager.Instance.mGameState = eGAME_STATE.GameOverState;
            base.GetComponent<CarController>().enabled = false;
        }
    }

    private void OnCollisionStay(Collision _col)
    {
        if (_col.gameObject.tag != "Static" && _col.gameObject.tag != "Untagged" || _col.gameObject.tag == "ground")
        {
            // Both the parent and its ObjectID are checked, because objects without a parent, such
            // as ground or static scenery, can also be in contact.
            if ((bool)_col.transform.parent && (bool)_col.transform.parent.gameObject.GetComponent<ObjectID>())
            {
                // Called every physics step while the car stays in contact, not once per hit.
                _col.transform.parent.gameObject.GetComponent<ObjectID>().CustomUpdateUpdate();
            }
        }
    }

    private void CityThemeCollisionHandler(Collision _col)
    {
        // Scenery, other vehicles and the player itself are ignored before any tag-specific
        // handling.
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
            // _isCollision on the AI car guards its hit reaction, so OnCarhit and the Rigidbody
            // are applied only while the flag is still false.
            if (!_col.gameObject.GetComponent<CarAIMovementController>()._isCollision)
            {
                _col.gameObject.GetComponent<CarAIMovementController>().OnCarhit();
                _col.gameObject.AddComponent<Rigidbody>();
            }
        }
        else
        {
            // Every tag that reaches this branch is treated as a breakable object with an ObjectID
            // on its parent, and each such tag is logged.
            Debug.Log(_col.gameObject.tag);
            ObjectsHandler.Instance.OnDestroyObject(_col.transform.parent.gameObject);
            ObjectID component = _col.transform.parent.gameObject.GetComponent<ObjectID>();
            if (!_col.gameObject.GetComponent<Rigidbody>())
            {
                GameObject[] objChildren = component.objChildren;
                // The city branch uses a fixed mass of 1 for all pieces instead of the type-based
                // mass used in OnCollisionEnter.
                float mass = 1f;
                GameObject[] array = objChildren;
                foreach (GameObject gameObject in array)
                {
                    if (!gameObject.GetComponent<Rigidbody>())
                    {
                        gameObject.AddComponent<Rigidbody>();
                    }
                    gameObject.GetComponent<Rigidbody>().drag = 0.1f;
                    this.setMassAndAddColliderForObject(gameObject, mass);
                }
            }
            if (component.mg_Particle)
            {
                component.mg_Particle.SetActive(true);
            }
            // Impulse of 7, the strongest fixed value in this class, paired with the lowest drag
            // of 0.1. The helper then resets the struck piece's drag to 0.2.
            ApplyForceForColliderObj(7f, _col.gameObject);
            if (!component.mb_ISCollided)
            {
                component.mb_ISCollided = true;
                GameplayManager.Instance.onObjectCollided(component.mObjectType, _col.gameObject.transform.position);
            }
        }
    }
}
