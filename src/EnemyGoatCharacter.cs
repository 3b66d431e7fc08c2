/*
 * Cycles a stationary enemy goat through random idle, eat and roar clips until the player hits it,
 * then hands it to physics as a ragdoll. Start makes every child rigidbody kinematic and plays the
 * first clip. Each clip schedules the next through a coroutine that waits for nearly the clip's
 * length. OnCollidedWithPlayer destroys the Animation component and makes the child rigidbodies
 * dynamic with an impulse. After that, changeAnimation's null check ends the cycle.
 */
using UnityEngine;
using System.Collections;

public class EnemyGoatCharacter : MonoBehaviour {

	[SerializeField] 
	private int mi_GoatID = 1;
	[SerializeField]
	private AnimationClip idleAnimation1;
	[SerializeField]
	private AnimationClip idleAnimation2;
	[SerializeField]
	private AnimationClip idleAnimation3;
	[SerializeField]
	private AnimationClip idleAnimation4;
	[SerializeField]
	private AnimationClip idleAnimation5;
	[SerializeField]
	private AnimationClip eatAnimtion;
	[SerializeField]
	private AnimationClip roarAniamtion;
	[SerializeField]
	private AnimationClip deathAniamtion;
	[SerializeField]
	private float mf_Idle1Speed;
	[SerializeField]
	private float mf_Idle2Speed;
	[SerializeField]
	private float mf_Idle3Speed;
	[SerializeField]
	private float mf_Idle4Speed;
	[SerializeField]
	private float mf_Idle5Speed;
	[SerializeField]
	private float mf_EatSpeed;
	[SerializeField]
	private float mf_RoarSpeed;
	[SerializeField]
	private float mg_DeathSpeed;
	[SerializeField]
	private Animation m_Animtion;
	/// <summary>
	/// Set once the goat has been hit; nothing in this class clears it.
	/// </summary>
	public bool mb_IsCollided = false;

	[SerializeField]
	private Collider _boxCollider;
	// Use this for initialization
	void Start () {
		disableRagDoll ();
		
		changeAnimation ();
	}
	
	void disableRagDoll () {
		Rigidbody[] rigidbodies = GetComponentsInChildren<Rigidbody> ();
		
		foreach (Rigidbody iterator in rigidbodies) {
			iterator.isKinematic = true;
		}
	}

	/// <summary>
	/// Turns off the box collider and gives each child rigidbody ten times the passed force, so (0,
	/// 1, 2) becomes an impulse of (0, 10, 20).
	/// </summary>
	void enableRagDoll (Vector3 force) {
		_boxCollider.enabled = false;
		Rigidbody[] rigidbodies = GetComponentsInChildren<Rigidbody> ();
		
		foreach (Rigidbody iterator in rigidbodies) {
			iterator.isKinematic = false;
			iterator.AddForce(force*10, ForceMode.Impulse);
		}
	}
	
	void changeAnimation () {
		if (m_Animtion == null) return;
		// Integer Random.Range(0, 7) yields 0 to 6, one value per case, so each of the seven clips
		// is equally likely.
		int lv_Animation = Random.Range (0, 7);
		AnimationClip lv_AnimationClipToPlay = idleAnimation1;
		float lv_SpeedOfAnimation = 1.0f;
		
		switch (lv_Animation) {
		case 0:
			lv_AnimationClipToPlay = idleAnimation1;
			lv_SpeedOfAnimation = mf_Idle1Speed;
			break;
		case 1:
			lv_AnimationClipToPlay = idleAnimation2;
			lv_SpeedOfAnimation = mf_Idle2Speed;
			break;
		case 2:
			lv_AnimationClipToPlay = eatAnimtion;
			lv_SpeedOfAnimation = mf_EatSpeed;
			break;
		case 3:
			lv_AnimationClipToPlay = roarAniamtion;
			lv_SpeedOfAnimation = mf_RoarSpeed;
			break;
		case 4:
			lv_AnimationClipToPlay = idleAnimation3;
			lv_SpeedOfAnimation = mf_Idle3Speed;
			break;
		case 5:
			lv_AnimationClipToPlay = idleAnimation4;
			lv_SpeedOfAnimation = mf_Idle4Speed;
			break;
		case 6:
			lv_AnimationClipToPlay = idleAnimation5;
			lv_SpeedOfAnimation = mf_Idle5Speed;
			break;
		}
		
		m_Animtion.CrossFade (lv_AnimationClipToPlay.name, 0.25f);
		m_Animtion [lv_AnimationClipToPlay.name].speed = lv_SpeedOfAnimation;
		
		StartCoroutine (animationHandlerCoroutiune (lv_AnimationClipToPlay));
	}
	
	IEnumerator animationHandlerCoroutiune (AnimationClip animationClipToPlay) {
		
		// Waits 0.15 seconds less than the clip's length at normal speed, ignoring the speed set
		// above, so the next 0.25-second cross-fade begins before the clip ends.
		yield return new WaitForSeconds (animationClipToPlay.length - 0.15f);
		
		changeAnimation ();
		
	}
	
	public void OnCollidedWithPlayer (Vector3 force) {
		StopCoroutine ("animationHandlerCoroutiune");
		mb_IsCollided = true;
		// A destroyed component compares equal to null in Unity, so a pending coroutine's
		// changeAnimation call returns at its first check.
		if (m_Animtion) Destroy (m_Animtion);
		enableRagDoll (force);
	}
}
