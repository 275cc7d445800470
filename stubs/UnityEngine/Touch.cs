// Stand-in of the Unity engine: only what the game's scripts call.
namespace UnityEngine
{
    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }
}
