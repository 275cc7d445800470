/*
 * Plays one-shot effect clips through a single 2D AudioSource created in Awake. UpdateSoundStats
 * mutes or restores all audio through AudioListener.volume. MusicManager sets ignoreListenerVolume
 * on its music source, so that source is not affected. The static NewAudioSource helper builds the
 * AudioSources used by both this class and MusicManager.
 */
using UnityEngine;
using CyneVik.GameConstructor;

public class SoundManager : SingletonPrefab<SoundManager> {

    public AudioClip buyButtonClickClip;
    public AudioClip otherButtonClickClip;
    public AudioClip[] clickBlock;
    public AudioClip finishAudioClip;
    public AudioClip loseAudioClip;

    private AudioSource m_audioSourceMain;

    protected override void Awake() {
        base.Awake();

        // Creates a source with distances 500/500 and volume 1. It has no clip, does not loop,
        // does not play now or on awake, and is never destroyed.
        m_audioSourceMain = NewAudioSource(gameObject, "Sound", 500, 500, 1, null, false, false, false, false);
        m_audioSourceMain.enabled = true;
    }

    public void PlayBuyButtonSound() {
        m_audioSourceMain.PlayOneShot(buyButtonClickClip);
    }

    public void PlayClickSound() {
        m_audioSourceMain.PlayOneShot(otherButtonClickClip);
    }

    public void PlayClickBlockSound() {
        // The integer Random.Range excludes its maximum, so with 3 clips rand is 0, 1 or 2.
        int rand = Random.Range(0, clickBlock.Length);
        m_audioSourceMain.PlayOneShot(clickBlock[rand]);
    }

    public void PlayFinishSound() {
        m_audioSourceMain.PlayOneShot(finishAudioClip);
    }

    public void PlayLoseSound() {
        m_audioSourceMain.PlayOneShot(loseAudioClip);
    }

    /// <summary>
    /// Call this when resume game
    /// </summary>
    public void UpdateSoundStats() {
        // The setting is global: volume 0 silences every source that does not ignore listener
        // volume.
        if (PlayerPrefsX.GetBool("soundOn", true)) {
            AudioListener.volume = 1;
        } else {
            AudioListener.volume = 0;
        }
    }

    #region AUDIO_SOURCE

    public static AudioSource NewAudioSource(GameObject go, string audioName, float minDistance, float maxDistance, float volume,
                                    AudioClip audioClip, bool loop, bool playNow, bool playOnAwake, bool destroyAfterFinished) {
        GameObject audio = new GameObject(audioName);
        audio.transform.position = go.transform.position;
        audio.transform.rotation = go.transform.rotation;
        audio.transform.parent = go.transform;

        AudioSource audioSource = audio.AddComponent<AudioSource>();
        audioSource.minDistance = minDistance;
        audioSource.maxDistance = maxDistance;
        audioSource.volume = volume;
        audioSource.clip = audioClip;
        audioSource.loop = loop;
        audioSource.playOnAwake = playOnAwake;
        // A spatialBlend of 0 makes the source fully 2D, so its position and distance settings do
        // not change what is heard.
        audioSource.spatialBlend = 0f;

        if (playNow) {
            audioSource.Play();
        }

        // With a clip, the object is destroyed after clip.length seconds. Without one, it is
        // destroyed at once but still returned.
        if (destroyAfterFinished) {
            if (audioClip) {
                Destroy(audio, audioClip.length);
            } else {
                Destroy(audio);
            }
        }

        // Parenting
        if (go.transform.FindChild("All Audio Sources")) {
            // If go has a child named "All Audio Sources", the new object moves under that child.
            audio.transform.SetParent(go.transform.FindChild("All Audio Sources"));
        } else {
            // Passing false keeps the zero local offset from the earlier parenting.
            audio.transform.SetParent(go.transform, false);
        }

        return audioSource;
    }

    #endregion
}
