using UnityEngine;

namespace CyneVik.GameConstructor
{
    /// <summary>
    /// collection[0] is put on blocks, collection[1] on GUI faces and in the shop's preview.
    /// </summary>
    [System.Serializable]
    public class DecorItem
    {
        public GameObject[] collection;
    }
}
