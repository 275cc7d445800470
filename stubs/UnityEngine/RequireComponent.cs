// Stand-in of the Unity engine: only what the game's scripts call.
using System;

namespace UnityEngine
{
    // AddComponent brings the required component first.
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent)
        {
            type = requiredComponent;
        }
    }
}
