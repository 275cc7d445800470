// Stand-in of the Unity engine: only what the game's scripts call.
namespace UnityEngine
{
    public struct Quaternion
    {
        public float x, y, z, w;

        public static Quaternion identity => new Quaternion { w = 1 };
    }
}
