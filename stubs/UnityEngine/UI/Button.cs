// Stand-in of the Unity engine: only what the game's scripts call.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    // The host clicks it with onClick.Invoke().
    public class Button : Component
    {
        public UnityEvent onClick = new UnityEvent();
    }
}
