// Stand-in of the Unity engine: only what the game's scripts call.
using System;

namespace UnityEngine
{
    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip)
        {
        }
    }
}
