// Stand-in of the Unity engine: only what the game's scripts call.
namespace UnityEngine
{
    // Holds no samples, only its length.
    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }
}
