// Stand-in of the Unity engine: only what the game's scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
    // The host releases keys and begins or ends touches for the next frame only.
    public static class Input
    {
        static readonly List<KeyCode> keysUp = new List<KeyCode>();
        static readonly List<Touch> touches = new List<Touch>();

        public static int touchCount => touches.Count;
        public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);
        public static Touch GetTouch(int index) => touches[index];

        public static void ReleaseKey(KeyCode key) => keysUp.Add(key);
        public static void AddTouch(TouchPhase phase, Vector2 position) => touches.Add(new Touch { phase = phase, position = position });

        internal static void Clear()
        {
            keysUp.Clear();
            touches.Clear();
        }
    }
}
