// Stand-in of the Unity engine: only what the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // Plays on the frame clock; each clip started is written out and kept in played for the host.
    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop, playOnAwake, ignoreListenerVolume;
        public float minDistance, maxDistance, spatialBlend;
        public readonly List<AudioClip> played = new List<AudioClip>();

        float level = 1, startTime, oneShotsEnd;
        bool playing;

        public float volume { get => level; set => level = Math.Clamp(value, 0f, 1f); }
        public float time => playing ? Time.realtimeSinceStartup - startTime : 0;
        public bool isPlaying => playing && (loop || time < clip.length) || Time.realtimeSinceStartup < oneShotsEnd;

        public void Play()
        {
            if (clip is null)
                return;
            playing = true;
            startTime = Time.realtimeSinceStartup;
            Started(clip);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1)
        {
            if (clip is null)
            {
                Console.WriteLine("PlayOneShot was called with a null AudioClip.");
                return;
            }
            oneShotsEnd = Math.Max(oneShotsEnd, Time.realtimeSinceStartup + clip.length);
            Started(clip);
        }

        public void Stop()
        {
            playing = false;
            oneShotsEnd = 0;
        }

        void Started(AudioClip started)
        {
            played.Add(started);
            Console.WriteLine(name + " plays " + started.name);
        }
    }
}
