// Stand-in of the Unity engine: only what the game's scripts call.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta, anchorMin, anchorMax, offsetMin, offsetMax, pivot;

        public Rect rect => new Rect(0, 0, sizeDelta.x, sizeDelta.y);
    }
}
