// Stand-in of the Unity engine: only what the game's scripts call.
namespace UnityEngine
{
    // A unit shape scaled by the transform; the host delivers its contacts.
    public class Collider2D : Component
    {
        public bool isTrigger;

        public Bounds bounds => new Bounds(transform.position, transform.localScale);
    }
}
