// Stand-in of the Unity engine: only what the game's scripts call.
namespace UnityEngine
{
    public class CircleCollider2D : Collider2D
    {
    }
}
