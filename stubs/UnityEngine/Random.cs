// Stand-in of the Unity engine: only what the game's scripts call.
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random source = new System.Random();

        public static float value => (float)source.NextDouble();

        // The upper bound is excluded.
        public static int Range(int min, int max) => source.Next(min, max);
    }
}
