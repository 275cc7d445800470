using UnityEngine;

namespace CyneVik.GameConstructor
{
    /// <summary>
    /// The game's settings, set on it in the scene.
    /// </summary>
    public class GameConstructor : SingletonPrefab<GameConstructor>
    {
        public bool testMode;

        public DecorItem[] decorItems = new DecorItem[0];

        // Price of decor slot i + 1: slot 0 is "none" and free.
        public int[] priceDecors = new int[0];

        public AudioClip[] musicMain = new AudioClip[0];
    }
}
