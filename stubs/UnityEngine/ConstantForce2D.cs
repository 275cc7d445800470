// Stand-in of the Unity engine: only what the game's scripts call.
namespace UnityEngine
{
    public class ConstantForce2D : Component
    {
        public Vector2 force;
    }
}
