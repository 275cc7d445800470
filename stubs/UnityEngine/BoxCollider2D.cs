// Stand-in of the Unity engine: only what the game's scripts call.
namespace UnityEngine
{
    public class BoxCollider2D : Collider2D
    {
    }
}
