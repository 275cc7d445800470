// Stand-in of the Unity engine: only what the game's scripts call.
namespace UnityEngine
{
    public struct RaycastHit
    {
        public Transform transform;
    }
}
