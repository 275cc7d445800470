// Stand-in of the Unity engine: only what the game's scripts call.
namespace UnityEngine
{
    // Read off the host's frame clock.
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
    }
}
