/*
 * Static audio front end. The first enabled SoundManager is found by the object name SoundMan, and
 * its one AudioSource is stored in all three static slots. Looping music (main score, crowd) is
 * set as that source's clip, while hit, bowled and cheer play as one-shots. Every play checks
 * GameConstants.soundStatus, where 1 means sound is on. Most static methods do nothing while the
 * source is still null, before any manager has been enabled.
 */
using UnityEngine;
using System.Collections;

public class SoundManager : MonoBehaviour {
	public AudioClip mainScore;
	public AudioClip crowd01;
	public AudioClip cheer01;

	public AudioClip hit;
	public AudioClip bowled;

	//Create the instance of this class
	static SoundManager INSTANCE;
	static AudioSource source01;
	static AudioSource source02;
	static AudioSource source03;

	void OnEnable () {
		// The object survives scene loads. Any later instance that is not the stored one destroys
		// itself, so only the first instance fills the statics.
		DontDestroyOnLoad (gameObject);
		if (INSTANCE == null) {
			INSTANCE = GameObject.Find ("SoundMan").GetComponent<SoundManager> ();
			AudioSource tempSource = INSTANCE.GetComponent<AudioSource> ();
			source01 = tempSource;
			source02 = tempSource;
			source03 = tempSource;
		} else if (INSTANCE != this) {
			Destroy (gameObject);
		}

		if (GameConstants.soundStatus == 1) {
			Mute ();
		}
	}

	public static void FadeIn () {
		if(source01 != null)
		{
			source01.volume = 0;
			INSTANCE.StartCoroutine (FadeInVolume (1.0f));
		}
	}

	/// <summary>
	/// Each step waits initTime (1s the first time, then 0.75s) plus 0.2s, raises the volume by
	/// 0.1, and starts itself again while the volume is at most 1.
	/// </summary>
	static IEnumerator FadeInVolume(float initTime){
		if (source01 != null) {
			if(GameConstants.soundStatus == 1) {
				yield return new WaitForSeconds(initTime);
				if (source01.volume <= 1) {
					yield return new WaitForSeconds(0.2f);
					source01.volume += 0.1f;

					INSTANCE.StartCoroutine (FadeInVolume (0.75f));
				} 
			}
		}
	}

	public static string ClipName() {
		if(source01 != null){
			return source01.GetComponent<AudioSource> ().clip.name;
		}
		return null;
	}

	public static void Mute () {
		if(source01 != null)
		{
			source01.volume = 0;
			// Stopping all coroutines also ends a running FadeInVolume chain, so a fade cannot
			// raise the volume again after a mute.
			INSTANCE.StopAllCoroutines ();
		}
	}

	public static void Volume (bool toggle) {
		if(source01 != null)
		{
			if(toggle)
			{
				source01.volume = 1;
			}
			else
			{
				source01.volume = 0;
			}
		}
	}

	/// <summary>
	/// Flips soundStatus between 0 and 1. Turning sound on restarts the main score at full volume;
	/// turning it off mutes.
	/// </summary>
	public static void ToggleSound () {
		if (GameConstants.soundStatus == 1) {
			GameConstants.soundStatus = 0;
		} else {
			GameConstants.soundStatus = 1;
		}

		if(source01 != null)
		{
			if(GameConstants.soundStatus == 1)
			{
				PlayMainScore();
				source01.volume = 1;
			}
			else
			{
				Mute ();
			}
		}
	}

	public static bool CheckSoundStatus() {
		if (GameConstants.soundStatus == 1) {
			return true;
		}
		return false;
	}

	public static void PlayMainScore () {
		if(source01 != null)
		{
			source01.clip = INSTANCE.mainScore;
			source01.loop = true;

			if(GameConstants.soundStatus == 1)
			{
				source01.Play ();
			}
		}
	}

	public static void PlayCrowd () {
		if(source01 != null)
		{
			source01.Stop();
			source01.clip = INSTANCE.crowd01;
			source01.loop = true;

			if(GameConstants.soundStatus == 1)
			{
				source01.Play ();
			}
		}
	}

	public static void PlayCheer () {
		if (GameConstants.soundStatus == 1) {
			source02.PlayOneShot (INSTANCE.cheer01);
		}
	}

	public static void PlayHit () {
		if (source02 != null && GameConstants.soundStatus == 1) {
			source02.PlayOneShot (INSTANCE.hit);
		}
	}

	public static void PlayBowled () {
		if (source02 != null && GameConstants.soundStatus == 1) {
			source02.PlayOneShot (INSTANCE.bowled);
		}
	}

	void OnApplicationPause (bool pause) 
	{
		if (!pause) //UnPause
		{
			FadeIn ();
		}
	}
}
