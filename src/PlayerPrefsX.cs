using UnityEngine;
using System.Linq;

/// <summary>
/// Bools, ints and int arrays over PlayerPrefs. An array is kept as one comma-separated string.
/// </summary>
public static class PlayerPrefsX
{
    public static bool GetBool(string key, bool defaultValue)
    {
        return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
    }

    public static void SetBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }

    public static int GetInt(string key, int defaultValue)
    {
        return PlayerPrefs.GetInt(key, defaultValue);
    }

    public static void SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }

    /// <summary>
    /// An array never saved comes back as defaultSize copies of defaultValue.
    /// </summary>
    public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
    {
        if (!PlayerPrefs.HasKey(key))
            return Enumerable.Repeat(defaultValue, defaultSize).ToArray();
        return PlayerPrefs.GetString(key).Split(',').Select(int.Parse).ToArray();
    }

    public static void SetIntArray(string key, int[] values)
    {
        PlayerPrefs.SetString(key, string.Join(",", values));
    }
}
