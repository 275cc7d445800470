// Stand-in of the Unity engine: only what the game's scripts call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // Position is plainly relative to the parent: no rotation or scale enters the sum.
    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        internal Transform parentTransform;

        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;
        /// <summary>
        /// Separate from rotation here; in Unity each sets the other.
        /// </summary>
        public Vector3 eulerAngles;
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            get => parentTransform is null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform is null ? value : value - parentTransform.position;
        }

        public Transform parent { get => parentTransform; set => SetParent(value); }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform p) => SetParent(p, true);

        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 world = position;
            parentTransform?.children.Remove(this);
            parentTransform = p;
            p?.children.Add(this);
            if (worldPositionStays)
                position = world;
        }

        public Transform Find(string n) => children.FirstOrDefault(child => child.name == n);
        public Transform FindChild(string n) => Find(n);
    }
}
