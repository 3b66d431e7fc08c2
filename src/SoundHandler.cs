/*
 * Holds a static Instance, set in Awake, and plays one-shot clips through mAudioSource.
 * Achievement sounds use their own source so they can be stopped separately. Awake reads ISSound
 * from PlayerPrefs: 0, which is also the result when the key is absent, sets the listener volume
 * to 1, and any other value mutes.
 */
using UnityEngine;

public class SoundHandler : MonoBehaviour {
	public static SoundHandler Instance;
	
	public AudioSource mAudioSource;
	public AudioSource mGoatWalkSource;
    public AudioSource mAchievementSound;
	public AudioClip mButtonClick;
	public AudioClip mOnHitClip;
	public AudioClip mWalkSound;
    public AudioClip mGoatNoise;
	public AudioClip mHitSteel;
	public AudioClip mHitBox;
	public AudioClip mHitWood;
	public AudioClip mHitTrafficLight;
    public AudioClip mAchievementClip;
	// Use this for initialization
	void Awake () {
		Instance = this;
		if(PlayerPrefs.GetInt("ISSound") == 0)
			AudioListener.volume =1;
		else
			AudioListener.volume =0;
	}
	
	public void PlayButtonClick()
	{
		mAudioSource.PlayOneShot(mButtonClick);
	}
	public void PlayOnHitObjects()
	{
		mAudioSource.PlayOneShot(mOnHitClip);
	}

	public void PlayGoatWalkSound(bool PlaySound)
	{}
    public void PlayGoatMakingNoise()
    {
        mAudioSource.PlayOneShot(mGoatNoise);
    }
	
	public void PlayHitSteel()
	{
		mAudioSource.PlayOneShot(mHitSteel);
	}
	
	public void PlayHitBox()
	{
		mAudioSource.PlayOneShot(mHitBox);
	}
	
	public void PlayHitWood()
	{
		mAudioSource.PlayOneShot(mHitWood);
	}
	
	public void PlayHitTRafficLight()
	{
		mAudioSource.PlayOneShot(mHitTrafficLight);
	}
    /// <summary>
    /// Stop halts every clip on mAchievementSound, not only the achievement clip.
    /// </summary>
    public void PlayAchievementSound(bool isPlay)
    {
        if(isPlay)
         mAchievementSound.PlayOneShot(mAchievementClip);
        else
         mAchievementSound.Stop();
    }
	
}
