// Stand-in of the Unity engine: only what the game's scripts call.
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        readonly string state;

        internal AnimatorStateInfo(string state)
        {
            this.state = state;
        }

        // The name alone or with its layer, as "BaseLayer.Blinking".
        public bool IsName(string name) => name == state || name.EndsWith("." + state);
    }
}
