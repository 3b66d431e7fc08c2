using UnityEngine;

/// <summary>
/// The drivable car's control. Instance points at the most recently awakened one.
/// </summary>
public class CarUserControl : MonoBehaviour {

	public static CarUserControl Instance;

	void Awake () {
		Instance = this;
	}

	/// <summary>
	/// As for the goat's SetRigidBody: a kinematic car ignores gravity, a driven one falls.
	/// </summary>
	public void SetRigidBodyForCar (bool isKinematic) {
		GetComponent<Rigidbody> ().isKinematic = isKinematic;
		GetComponent<Rigidbody> ().useGravity = !isKinematic;
	}
}
