using UnityEngine;

/// <summary>
/// Awake registers the instance. Where the scene has none, Instance makes one on a new GameObject
/// named after T.
/// </summary>
public class SingletonPrefab<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
                new GameObject(typeof(T).Name).AddComponent<T>();
            return instance;
        }
    }

    protected virtual void Awake()
    {
        instance = this as T;
    }
}
