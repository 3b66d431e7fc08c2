/*
 * Drives the player goat from cross-platform axis and button input. Update calls
 * characterMovementControl each frame, which reads the Vertical and Horizontal axes and the Jump
 * button. It then translates or rotates the transform and sets the forward, backward, left and
 * right flags. CheckForIdleAnimation reads those flags at the end of the same frame and picks a
 * random idle clip once the goat stops. Attack1 and Jump set guard flags that coroutines clear
 * after a fixed delay. EnableCarDrivingAnimation and DisableCarDrivingAnimation switch the
 * rigidbody, colliders and goat texture when the goat enters or leaves a vehicle.
 */
using UnityEngine;
using System.Collections;

public class CharacterController : MonoBehaviour {

	/// <summary>
	/// Assigned in Awake, so it refers to the most recently awakened controller; the public methods
	/// below are reached by other scripts through it.
	/// </summary>
	public static CharacterController Instance;
	public AnimationClip Idle1_Animation;
	public AnimationClip Idle2_Animation;
	public AnimationClip Idle3_Animation;
	public AnimationClip IdleEat_Animation;
	public AnimationClip Attack1_Animation;
	public AnimationClip Attact2_Animation;
	public AnimationClip ButtHitting_Animation;
	public AnimationClip Death_Animation;
	public AnimationClip Walk_Animation;
	public AnimationClip WalkBack_Animation;
	public AnimationClip Run_Animation;
	public AnimationClip Roar_Animation;
	public AnimationClip TurnLeft_Animation;
	public AnimationClip TurnRight_Animation;
	public Collider[] mc_Colliders;
	public Animation m_Animation;
	public GameObject Particle1;
	public GameObject Particle2;

	/// <summary>
	/// Playback speeds written to the matching clip's AnimationState right after that clip is
	/// cross-faded, for example 1.25 for Run and 1.45 for WalkBack.
	/// </summary>
	private float mf_Idle1_AnimationSpeed = 1.0f;
	private float mf_Idle2_AnimationSpeed = 1.0f;
	private float mf_Idle3_AnimationSpeed = 1.0f;
	private float mf_IdleEat_AnimationSpeed = 1.0f;
	private float mf_Attack1_AnimationSpeed = 1.5f;
	private float mf_Attact2_AnimationSpeed = 1.0f;
	private float mf_ButtHitting_AnimationSpeed = 1.0f;
	private float mf_Death_AnimationSpeed = 1.0f;
	private float mf_Walk_AnimationSpeed = 1.0f;
	private float mf_WalkBack_AnimationSpeed = 1.45f;
	private float mf_Run_AnimationSpeed = 1.25f;
	private float mf_Roar_AnimationSpeed = 1.0f;
	private float mf_Surprised_AnimationSpeed = 1.0f;
	private float mf_Jump_AnimationSpeed = 1.1f;
	private float mf_TurnLeft_AnimationSpeed = 1.0f;
	private float mf_TurnRight_AnimationSpeed = 1.0f;
	private float mf_Stand_AnimationSpeed = 1.0f;
	private float mf_CarDriving_AniamtionSpeed = 0.4f;
	private float mf_BikeDriving_AnimationSpeed = 0.4f;

	private eCHARACTER_STATE mCharacterState = eCHARACTER_STATE.Idle;

	/// <summary>
	/// Starts true, so nothing happens while the goat stands still before its first move;
	/// CheckForIdleAnimation uses it to choose an idle clip once per stop instead of every frame.
	/// </summary>
	private bool mb_Idle = true;

	/// <summary>
	/// Index 0 is the on-foot texture set in Awake and DisableCarDrivingAnimation; index 1 is
	/// swapped in while driving for some goat selections.
	/// </summary>
	[SerializeField]
	private Texture[] GoatTextures;
	public Material _GoatMat;
	public GameObject _GoatModel;

	public Vector3 moveDirection = Vector3.zero;
	public float mf_MovementSpeed = 5.0f;
	public float mf_RotateSpeed = 40.0f;
	public float mf_Jumpforce = 500f;

	/// <summary>
	/// Direction flags are rebuilt from input every frame; while any of them is set,
	/// CheckForIdleAnimation treats the goat as moving.
	/// </summary>
	bool mb_ForwardMovement = false;
	bool mb_BackwardMovement = false;
	bool mb_LeftMovement = false;
	bool mb_RightMovement = false;
	/// <summary>
	/// While set, walk and run clips are not started and a second jump is refused, until ResetJump
	/// clears it.
	/// </summary>
	bool mb_Jumping = false;
	bool mb_CarDriving = false;

	Vector3 mv_MoveDirection = Vector3.zero;
	Vector3 mv_JumpDirection = Vector3.zero;

	float v, h;

	bool isJumpButton;

	bool mb_IsAttack = false;

	/// <summary>
	/// Resets the goat material to texture 0 and opaque white, registers Instance, and looks up the
	/// Animation component if none was assigned, before checking the locomotion clips.
	/// </summary>
	void Awake () {
		_GoatMat.mainTexture = GoatTextures [0];
		_GoatMat.color = new Color (1, 1, 1, 1);

		Instance = this;
		moveDirection = transform.TransformDirection (Vector3.forward);
		if (!m_Animation) {
			m_Animation = GetComponent<Animation> ();
		}
		if (!m_Animation) {
			printErrorLog ("Animation is not avalibale. Add Animation componenet");
		}
		setAnimationsAvalibaleInCharacter ();
	}
	
	/// <summary>
	/// Each missing walk, run, turn or walk-back clip logs a message and sets m_Animation to null,
	/// so the controller has no Animation reference whenever any of the five is unassigned.
	/// </summary>
	void setAnimationsAvalibaleInCharacter () {
		if (!Walk_Animation) {
			m_Animation = null;
			printErrorLog ("Walk Animation not avaliabe");
		}
		if (!Run_Animation) {
			m_Animation = null;
			printErrorLog ("Run Animation not avaliable");
		}
		if (!TurnLeft_Animation) {
			m_Animation = null;
			printErrorLog ("turn left Animation not avaliable");
		}
		if (!TurnRight_Animation) {
			m_Animation = null;
			printErrorLog ("Turn Right Animation not avaliable");
		}
		if (!WalkBack_Animation) {
			m_Animation = null;
			printErrorLog ("Walk back Animation not avaliable");
		}
	}
	
	void printErrorLog (string stringToPrint) {
		Debug.Log ("Error Log : " + stringToPrint);
	}

	/// <summary>
	/// Order matters: the movement calls set the direction flags that the closing
	/// CheckForIdleAnimation call reads in the same frame.
	/// </summary>
	void characterMovementControl () {
		// When not in play state, on foot and not on the Character controller, clear the movement
		// flags once and fall back to idle. The mb_Idle check keeps this from running again every
		// frame.
		if (GameplayManager.Instance.mGameState != eGAME_STATE.PlayState && !mb_CarDriving && GameplayManager.Instance.mGameContoller != eGAME_CONTROLLER.Character) {
			if(mb_Idle == false)
			{
				mb_LeftMovement = false;
				mb_BackwardMovement = false;
				mb_ForwardMovement = false;
				mb_RightMovement = false;
				CheckForIdleAnimation();
			}
			return;
		}
		
		// With any controller other than Character the goat takes no input; only the run particles
		// are switched off.
		if (GameplayManager.Instance.mGameContoller != eGAME_CONTROLLER.Character) {
			if(Particle1.activeInHierarchy)
			{
				Particle1.SetActive(false);
				Particle2.SetActive(false);
			}	
			return;
		}
		// Keeps only the yaw once the z Euler angle exceeds 5; a roll of -3 degrees reads as 357
		// here, so it is levelled as well.
		if(transform.eulerAngles.z > 5)
		{
			transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
		}

		if(transform.rotation.z > 20)
		{
			transform.rotation = Quaternion.Euler(0, 0, 0);
		}
		// GetButtonDown is true only on the frame the Jump button goes down, so holding it does
		// not repeat the jump.
		v = CrossPlatformInput.GetAxis ("Vertical");
		h = CrossPlatformInput.GetAxis ("Horizontal");
		
		isJumpButton = CrossPlatformInput.GetButtonDown ("Jump");

		// Scales the facing direction by v, so v = -0.5 with mf_MovementSpeed 5 gives a vector of
		// length 2.5 pointing behind the goat; both moveForward and moveBackward translate along
		// it.
		mv_MoveDirection = v * mf_MovementSpeed * transform.TransformDirection (Vector3.forward);
		mv_JumpDirection = mf_MovementSpeed * transform.TransformDirection (Vector3.forward);
		
		// The Up arrow and W also enter moveForward, but the distance still comes from v, so with
		// v at 0 the walk clip plays without any translation.
		if ( v > 0.1f || Input.GetKey (KeyCode.UpArrow) || Input.GetKey (KeyCode.W)) {
			moveForward ();
		} else {
			// Run particles belong only to the running branch, so any frame without forward input
			// switches them off.
			if(Particle1.activeInHierarchy)
			{
				Particle1.SetActive(false);
				Particle2.SetActive(false);
			}
			mb_ForwardMovement = false;
		}
		// Dead zones are 0.1 on the vertical axis and 0.2 on the horizontal; inside them the
		// matching flag is cleared.
		if (v < -0.10f) {
			moveBackward ();
		} else {
			mb_BackwardMovement = false;
		}
		
		if (h > .2f) {
			MoveRight ();
		} else {
			mb_RightMovement = false;
		}
		if (h < -.2f) {
			MoveLeft ();
		} else {
			mb_LeftMovement = false;
		}
		// Jumping is allowed once the tutorial is complete, or at tutorial step 5, which Jump
		// itself uses to store tutorialIndex.
		if (isJumpButton) {
			if(GameplayManager.Instance.IsTutorialComplete() || GameManager.Instance.tCount == 5)
				Jump ();
		}
		
		CheckForIdleAnimation ();
	}

	/// <summary>
	/// On the first frame after all movement stops, picks one of four outcomes at random, stops the
	/// walk sound and sets the state to Idle.
	/// </summary>
	public void CheckForIdleAnimation () {
		if (mb_LeftMovement || mb_RightMovement || mb_BackwardMovement || mb_ForwardMovement) {
			mb_Idle = false;
		} else {
			if (mb_Idle == true)
				return;
			GlobalVariables.g_bIsMoveBack = true;
			// Integer Random.Range excludes the upper bound, giving 0 to 3; outcome 3 sets a speed
			// but leaves the clip null, so no cross-fade is started that time.
			int lv_AnmationNo = Random.Range (0, 4);
			AnimationClip lv_Animation = null;
			float lv_AnimationSpeed = 0;
			
			switch (lv_AnmationNo) {
			case 0:
				lv_Animation = Idle1_Animation;
				lv_AnimationSpeed = mf_Idle1_AnimationSpeed;
				break;
			case 1:
				lv_Animation = Idle2_Animation;
				lv_AnimationSpeed = mf_Idle2_AnimationSpeed;
				break;
			case 2:
				lv_Animation = Idle3_Animation;
				lv_AnimationSpeed = mf_Idle3_AnimationSpeed;
				break;
			case 3:
				lv_AnimationSpeed = mf_Surprised_AnimationSpeed;
				break;
			}
			// Set before the sound and clip calls so that later still frames return early above.
			mb_Idle = true;
			SoundHandler.Instance.PlayGoatWalkSound (false);
			if (lv_Animation != null) {
				m_Animation.CrossFade (lv_Animation.name);
				m_Animation [lv_Animation.name].speed = lv_AnimationSpeed;
			}
			mCharacterState = eCHARACTER_STATE.Idle;
		}
	}

	/// <summary>
	/// Also advances the tutorial counter from step 2 to step 3 on the first forward move.
	/// </summary>
	void moveForward () {
		mf_RotateSpeed = 10.0f;
		mb_ForwardMovement = true;
		if (!GameplayManager.Instance.IsTutorialComplete() && GameManager.Instance.tCount == 2)
			GameManager.Instance.tCount = 3;

		GlobalVariables.g_bIsMoveBack = true;
		// During an attack the goat neither moves nor changes clip, but the forward flag is
		// already set, so idle is not chosen.
		if (mb_IsAttack)
			return;
		// With mf_MovementSpeed 5, v = 0.3 walks at 0.3 × 5 × 1 = 1.5 units per second, while v =
		// 1 runs at 1 × 5 × (5/3) × 5 ≈ 41.7 units per second.
		if (v < 0.35f) {
			transform.Translate (mv_MoveDirection * (mf_MovementSpeed / 5) * Time.deltaTime, Space.World);	

		
			//JUMP ANIMATION IF PRESENT
			if (mb_Jumping)
				return;
			// During a jump the translation above still happens, but the sound and walk clip are
			// not restarted.
			SoundHandler.Instance.PlayGoatWalkSound (true);
			m_Animation.CrossFade (Walk_Animation.name);
			m_Animation [Walk_Animation.name].speed = mf_Walk_AnimationSpeed;
			
			mCharacterState = eCHARACTER_STATE.Walking;
		} else {
			transform.Translate (mv_MoveDirection * (mf_MovementSpeed / 3) * Time.deltaTime * 5, Space.World);
		
			//JUMP ANIMATION IF PRESENT
			if (mb_Jumping)
				return;
			SoundHandler.Instance.PlayGoatWalkSound (true);
			m_Animation.CrossFade (Run_Animation.name);
			m_Animation [Run_Animation.name].speed = mf_Run_AnimationSpeed;
			
			mCharacterState = eCHARACTER_STATE.Running;
			// Particle1's state decides both, so the pair is switched on only on the first running
			// frame.
			if(!Particle1.activeInHierarchy)
			{
				Particle1.SetActive(true);
				Particle2.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// v is negative here, so mv_MoveDirection already points backward and the walk-speed formula
	/// moves the goat in reverse; unlike moveForward, an active attack does not stop it.
	/// </summary>
	void moveBackward () {
		mf_RotateSpeed = 20.0f;
		mb_BackwardMovement = true;

		GlobalVariables.g_bIsMoveBack = false;
		transform.Translate (mv_MoveDirection * (mf_MovementSpeed / 5) * Time.deltaTime, Space.World);
		//JUMP ANIMATION IF PRESENT
		if (mb_Jumping)
			return;
		SoundHandler.Instance.PlayGoatWalkSound (true);
		m_Animation.CrossFade (WalkBack_Animation.name);
		m_Animation [WalkBack_Animation.name].speed = mf_WalkBack_AnimationSpeed;
		mCharacterState = eCHARACTER_STATE.Walking;
	}
	
	/// <summary>
	/// Runs after the forward and backward calls in the same frame, so its 40 degrees per second
	/// overwrites the 10 or 20 they set.
	/// </summary>
	void MoveLeft () {
		mb_LeftMovement = true;
		mf_RotateSpeed  = 40.0f;
		transform.Rotate (0, -mf_RotateSpeed * Time.deltaTime, 0);
	}
	
	void MoveRight () {
		mb_RightMovement = true;
		mf_RotateSpeed = 40.0f;
		
		transform.Rotate (0, mf_RotateSpeed * Time.deltaTime, 0);
	}
	
	/// <summary>
	/// Ignored during another attack or a jump; it advances the tutorial counter from step 3 to
	/// step 4, and forward movement stays blocked until disableAttack clears the flag 0.1 seconds
	/// later.
	/// </summary>
	public void Attack1 () {
		if (mb_IsAttack)
			return;
		if (mb_Jumping)
			return;
		mb_IsAttack = true;
		if (!GameplayManager.Instance.IsTutorialComplete() && GameManager.Instance.tCount == 3)
			GameManager.Instance.tCount = 4;
		m_Animation.CrossFade (Attack1_Animation.name);
		m_Animation [Attack1_Animation.name].speed = mf_Attack1_AnimationSpeed;
		StartCoroutine ("disableAttack", 0.1f);
	}
	
	IEnumerator disableAttack (float waitTime) {
		yield return new WaitForSeconds (waitTime);
		mb_IsAttack = false;
	}
	
	/// <summary>
	/// Refused while jumping or moving backward. It applies an upward impulse of mf_Jumpforce, 500
	/// by default, and ResetJump clears the flag after 0.5 seconds, so a new jump can start at most
	/// every half second.
	/// </summary>
	public void Jump () {
		if (mb_Jumping || mb_BackwardMovement)
			return;
		mb_Jumping = true;
		if (!GameplayManager.Instance.IsTutorialComplete() && GameManager.Instance.tCount == 5)
			PlayerPrefs.SetInt ("tutorialIndex", 1);
		GetComponent<Rigidbody> ().AddForce (mf_Jumpforce * Vector3.up, ForceMode.Impulse);
		StartCoroutine ("ResetJump", 0.5f);
	}

	IEnumerator ResetJump (float waitTime) {
		yield return new WaitForSeconds (waitTime);
		mb_Jumping = false;
	}
	
	/// <summary>
	/// Clears every direction flag and mb_Idle, so the CheckForIdleAnimation call in
	/// DisableCarDrivingAnimation later picks a fresh idle clip.
	/// </summary>
	public void EnableCarDrivingAnimation () {
		GlobalVariables.g_bIsMoveBack = false;
		mb_Jumping = false;
		mb_BackwardMovement = false;
		mb_ForwardMovement = false;
		mb_LeftMovement = false;
		mb_RightMovement = false;
		mb_Idle = false;
		GetComponent<Rigidbody> ().isKinematic = true;
		
		mb_CarDriving = true;

		// Goat selections 1, 2 and 4 switch to texture 1; 3, 5 and any other value keep the
		// current texture.
		switch (GlobalVariables.g_iCurrentGoatSelected) {
		case 1:
			_GoatMat.mainTexture = GoatTextures [1];
			break;
		case 2:
			_GoatMat.mainTexture = GoatTextures [1];
			break;
		case 3:
			break;
		case 4:
			_GoatMat.mainTexture = GoatTextures [1];
			break;
		case 5:
			break;
		}

		if (GameplayManager.Instance.mGameContoller == eGAME_CONTROLLER.Car) {
			SoundHandler.Instance.PlayGoatWalkSound (false);
		} else {
			Debug.Log ("Bike Aniamtion -- ");
			SoundHandler.Instance.PlayGoatWalkSound (false);
		}
		
		// Makes the body kinematic without gravity and disables every collider in mc_Colliders.
		SetRigidBody (true);
	}
	
	/// <summary>
	/// Reverses the vehicle setup: texture 0, gravity and colliders come back, and then an idle
	/// clip is chosen.
	/// </summary>
	public void DisableCarDrivingAnimation () {
		_GoatMat.mainTexture = GoatTextures [0];
		GetComponent<Rigidbody> ().isKinematic = false;
		
		mb_CarDriving = false;
		
		SetRigidBody (false);
		
		CheckForIdleAnimation ();
	}
	
	/// <summary>
	/// useGravity and the colliders' enabled state always take the opposite of isKinematic;
	/// DisableCollider turns the colliders off without touching the rigidbody.
	/// </summary>
	public void SetRigidBody (bool isKinematic) {
		GetComponent<Rigidbody> ().isKinematic = isKinematic;
		GetComponent<Rigidbody> ().useGravity = !isKinematic;
		foreach (Collider iterator in mc_Colliders) {
			iterator.enabled = !isKinematic;
		}
	}
	
	
	public void DisableCollider () {
		foreach (Collider iterator in mc_Colliders) {
			iterator.enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {				
		characterMovementControl ();		
	}

	bool isGrounded () {
		return true;
	}

	/// <summary>
	/// mCharacterState is assigned Idle, Walking and Running by the movement and idle code in this
	/// class.
	/// </summary>
	private enum eCHARACTER_STATE {
		Idle,
		Walking,
		Troting,
		Running,
		Attack1,
		Attack2,
		Jump
	}
}
