// Stand-in of the Unity engine: only what the game's scripts call.
namespace UnityEngine
{
    // Holds its values; the host sets velocities as the physics engine would.
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;
    }
}
