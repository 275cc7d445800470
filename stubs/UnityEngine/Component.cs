// Stand-in of the Unity engine: only what the game's scripts call.
namespace UnityEngine
{
    public class Component : Object
    {
        public bool enabled = true;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }
}
