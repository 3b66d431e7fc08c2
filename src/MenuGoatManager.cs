/*
 * Drives one menu goat's idle loop. It plays a random run of three to six clips drawn from four,
 * each crossfaded in and followed by the next shortly before it ends. When the run is over and the
 * goat's ID matches GoatMenuHandler's selected goat, it walks one of two random paths and starts a
 * new run on arrival. Any other goat keeps choosing clips.
 */
using UnityEngine;
using System.Collections;

public class MenuGoatManager : MonoBehaviour {

	[SerializeField]
	private AnimationClip idleAnimation1,idleAnimation2,eatAnimtion,roarAniamtion,walkAniamtion;
	[SerializeField]
	private float mf_Idle1Speed,mf_Idle2Speed,mf_EatSpeed,mf_RoarSpeed,mf_GoatWalkSpeed;
	[SerializeField]
	private Animation m_Animtion;

	[SerializeField]
	private int mi_GoatID = 1;

	public Material _mat;
	public Texture _tex;

	private int mi_TotalAniamtionCount;
	private int mi_CompletedAniamtionCount;

	// Use this for initialization
	void Start () {
		_mat.mainTexture = _tex;

		animationCallback();

	}

	void walkAniamtionCall() {
		m_Animtion.CrossFade(walkAniamtion.name);
		m_Animtion[walkAniamtion.name].speed = mf_GoatWalkSpeed;
		SoundHandler.Instance.PlayGoatWalkSound(true);

		int rPath = Random.Range(0,2);
		// Path names are built from the goat ID; for example, goat 2 picks Goat2Path1 or
		// Goat2Path2.
		string pathName = "Goat" + mi_GoatID + "Path";
		if(rPath == 0)
		{
			pathName += "1";
		}
		else
		{
			pathName += "2";

		}
		// The 20 s walk turns the goat along the path and calls animationCallback on arrival,
		// which restarts the idle run.
		iTween.MoveTo(this.gameObject,iTween.Hash("path",iTweenPath.GetPath(pathName),"time",20f,"easetype",iTween.EaseType.linear,"orienttopath",true,"oncomplete","animationCallback","oncompletetarget",this.gameObject));
	}

	public void animationCallback() {
		// Integer Random.Range excludes 7, giving 3 to 6.
		mi_TotalAniamtionCount = Random.Range(3,7);
		mi_CompletedAniamtionCount = 0;
		changeAnimation();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void changeAnimation() {

		mi_CompletedAniamtionCount ++;
		// The counter is raised before the test, so a run of 4 plays clips on calls 1 to 4 and
		// walks on call 5.
		if(mi_CompletedAniamtionCount >mi_TotalAniamtionCount && mi_GoatID == GoatMenuHandler.Instance.mi_SelectedGoatID)
		{
			if(mi_GoatID == GoatMenuHandler.Instance.mi_SelectedGoatID)
			{
				walkAniamtionCall();
			}
			return;
		}

		SoundHandler.Instance.PlayGoatWalkSound(false);

		int rAniamtion = Random.Range(0,4);
		AnimationClip animationCLipToPlay =idleAnimation1;
		float animationPlaySpeed = 1f;
		switch(rAniamtion)
		{
		case 0:
			animationCLipToPlay = idleAnimation1;
			animationPlaySpeed = mf_Idle1Speed;
			break;
		case 1:
			animationCLipToPlay = idleAnimation2;
			animationPlaySpeed = mf_Idle2Speed;
			break;
		case 2:
			animationCLipToPlay = eatAnimtion;
			animationPlaySpeed = mf_EatSpeed;
			break;
		case 3:
			animationCLipToPlay = roarAniamtion;
			animationPlaySpeed = mf_RoarSpeed;
			break;
		}

		m_Animtion.CrossFade(animationCLipToPlay.name,0.25f);
		m_Animtion[animationCLipToPlay.name].speed = animationPlaySpeed;

		StartCoroutine(animationHandlerCoroutiune(animationCLipToPlay));
	
	}
	IEnumerator animationHandlerCoroutiune(AnimationClip animationClipToPlay) {

		// Queues the next clip 0.15 s before this clip's length elapses, so the 0.25 s crossfade
		// overlaps its end.
		yield return new WaitForSeconds(animationClipToPlay.length-0.15f);
		changeAnimation();
	}

	}
