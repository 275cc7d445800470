using System.Collections;
using UnityEngine;
using CyneVik.GameConstructor;

/// <summary>
/// Loops the GameConstructor musicMain clips on one child AudioSource, at volume 1 or 0 from the
/// "musicOn" preference.
/// </summary>
public class MusicManager : SingletonPrefab<MusicManager> {
  
    private AudioSource m_audioSourceMain;

    private AudioSource currentAudioSourceMusic;

    public float durationFadeInOutEddectBetweenSong = 1f;

    protected override void Awake() {
        base.Awake();

        m_audioSourceMain = SoundManager.NewAudioSource(gameObject, "Music", 500, 500, 1, null, false, false, true, false);

        m_audioSourceMain.enabled = true;

        // Playlist runs only until its first wait here, so SeMainMusic sets currentAudioSourceMusic
        // before the loop first reads it.
        StartCoroutine("Playlist");

        SeMainMusic();
    }

    /// <summary>
    /// Checks once a second; i is the index in musicMain of the clip now set, -1 before the first.
    /// </summary>
    IEnumerator Playlist() {
        int i = -1;
        while (true) {
            yield return new WaitForSeconds(1f);
            
            if (currentAudioSourceMusic.clip != null)
            {
     
                // Fading out starts in the last durationFadeInOutEddectBetweenSong seconds: a 120
                // s clip with the default 1 starts fading at 119 s.
                if (currentAudioSourceMusic.time >= currentAudioSourceMusic.clip.length - durationFadeInOutEddectBetweenSong)
                {
                    StartCoroutine(FadeAudio(durationFadeInOutEddectBetweenSong, Fade.Out));
                }
            }

            if (!currentAudioSourceMusic.isPlaying)
            {
                StartCoroutine(FadeAudio(durationFadeInOutEddectBetweenSong, Fade.In));
                // Moves to the next clip and wraps back to index 0 after the last one.
                if (i != SingletonPrefab<CyneVik.GameConstructor.GameConstructor>.Instance.musicMain.Length - 1)
                {
                    i++;
                    currentAudioSourceMusic.clip = SingletonPrefab<CyneVik.GameConstructor.GameConstructor>.Instance.musicMain[i];
                    currentAudioSourceMusic.Play();
                }

                else
                {
                    i = 0;
                    currentAudioSourceMusic.clip = SingletonPrefab<CyneVik.GameConstructor.GameConstructor>.Instance.musicMain[i];
                    currentAudioSourceMusic.Play();

                }

            }


        }


    }

    // Call this when resume game
    public void UpdateMusicStatus() {
        // Keeps music apart from AudioListener.volume, which SoundManager sets to 0 to mute
        // effects.
        currentAudioSourceMusic.ignoreListenerVolume = true;

        currentAudioSourceMusic.volume = GetVolumeMusic();

    }

    private float GetVolumeMusic()
    {
        return PlayerPrefsX.GetBool("musicOn", true) ? 1f : 0f;
    }

    public void SeMainMusic() {
        currentAudioSourceMusic = m_audioSourceMain;
        currentAudioSourceMusic.enabled = true; 
        UpdateMusicStatus();
    }
    #region FADING_AUDIO

    private enum Fade {
        In,
        Out
    }

    /// <summary>
    /// Fade the volume In when music ON
    /// </summary>
    public void FadeIn() {
        
        if (currentAudioSourceMusic.volume <= 0f && PlayerPrefsX.GetBool("musicOn", true)) {
            StartCoroutine(FadeAudio(1f, Fade.In));
        }
    }

    /// <summary>
    /// Fade the volume Out when music OFF
    /// </summary>
    public void FadeOut() {
        if (currentAudioSourceMusic.volume >= 1f && !PlayerPrefsX.GetBool("musicOn", true))
        {
          
           
            StartCoroutine(FadeAudio(1f, Fade.Out));
        }
    }

    /// <summary>
    /// Moves the volume linearly from start to end over about time seconds, times the music volume
    /// read each step: with music on, a fade in goes from 0.5 to 1; with music off it stays 0.
    /// </summary>
    IEnumerator FadeAudio(float time, Fade fadeType) {
        float start = (fadeType == Fade.In ? 0.5f : 1f);
        float end = (fadeType == Fade.In ? 1f : 0.5f);

        float i = 0f;
        // time must be positive.
        float step = 1f / time;
        while (i <= 1f) {
            i += step * Time.deltaTime;
            currentAudioSourceMusic.volume = Mathf.Lerp(start, end, i) * GetVolumeMusic();
            yield return new WaitForSeconds(step * Time.deltaTime);
        }
    }

    #endregion
}
