/*
 * Plays a block's sounds through the AudioSource on the same object: random clips for falling
 * start, falling end and scream, a time-limited hit sound, and a coroutine that fades the volume
 * out.
 */
using UnityEngine;
using System.Collections;

public class BlockSoundController : MonoBehaviour {
	public AudioClip[] fallingStartClip;
	public AudioClip[] fallingEndClip;
	public AudioClip[] scream;
	public AudioClip hitClip;
	[HideInInspector]public AudioSource audioSourceOther;
	float lastHitSoundTime;
	/// <summary>
	/// lastHitSoundTime starts at Awake, so hit sounds are muted for the first 2 seconds and then
	/// limited to one per 2 seconds.
	/// </summary>
	float delayBetweenHitSoundAfterStart = 2f;
	void Awake(){
		audioSourceOther = GetComponent<AudioSource>();
		lastHitSoundTime = Time.realtimeSinceStartup;
	}
	/// <summary>
	/// Volume drops by 2 per second of frame time, so a volume of 1 reaches 0 in about half a
	/// second. The loop ends early if the AudioSource is destroyed.
	/// </summary>
	public IEnumerator FadeOutSound() {
		while (audioSourceOther.volume > 0f)
		{
			yield return new WaitForEndOfFrame();
			if (audioSourceOther)
			{
				audioSourceOther.volume -= Time.deltaTime * 2;
			}
			else
			{
				break;
			}
		}
    }

	public void OnCollisionEnter2D(Collision2D collision)
	{
		print(hitClip);
		// A hit sound plays only when nothing else is playing, and PlayHitSound adds its own time
		// limit.
		if (!audioSourceOther.isPlaying)
			PlayHitSound();
	}

	public void FallingBegin()
	{
		// Each falling method stops the current sound first, so the new clip replaces the old one.
		// An empty clip array leaves it silent.
		if (audioSourceOther.isPlaying)
		{
			audioSourceOther.Stop();
		}
		if (fallingStartClip.Length > 0 && !audioSourceOther.isPlaying)
		{
			// Random.Range with ints leaves out the upper bound, so the index is always inside the
			// array.
			int rand = Random.Range (0, fallingStartClip.Length);
			audioSourceOther.PlayOneShot(fallingStartClip[rand]);
		}
	}
	public void FallingEnd()
	{
		if (audioSourceOther.isPlaying)
		{
			audioSourceOther.Stop();
		}
		if (fallingEndClip.Length > 0)
		{
			int rand = Random.Range (0, fallingEndClip.Length);
			audioSourceOther.PlayOneShot(fallingEndClip[rand]);
		}
	}

	public void FallingOn()
	{
		if (audioSourceOther.isPlaying)
		{
			audioSourceOther.Stop();
		}
		if (scream.Length > 0 && !audioSourceOther.isPlaying)
		{
			int rand = Random.Range (0, scream.Length);
			audioSourceOther.PlayOneShot(scream[rand]);
		}
	}

	public void PlayHitSound()
	{
		if ( Time.realtimeSinceStartup - lastHitSoundTime> delayBetweenHitSoundAfterStart){
			audioSourceOther.PlayOneShot(hitClip);
			lastHitSoundTime = Time.realtimeSinceStartup;
		}
	}
}
