using UnityEngine;

public static class Utils
{
    public static void ClearTransform(Transform transform)
    {
        for (int i = transform.childCount - 1; i >= 0; i--)
            Object.Destroy(transform.GetChild(i).gameObject);
    }
}
