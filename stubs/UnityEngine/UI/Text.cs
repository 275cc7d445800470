// Stand-in of the Unity engine: only what the game's scripts call.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
