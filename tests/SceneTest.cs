using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share the stand-in's scene, clock and saved preferences, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on the example's scene, loaded anew with no saved preferences.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        LoadScene();
    }

    // As the game's next start.
    protected static void LoadScene()
    {
        Host.Clear();
        Program.LoadScene();
    }

    protected static void Click(string buttonName) => Program.Named(buttonName).GetComponent<Button>().onClick.Invoke();

    // Names of the clips started on the first AudioSource in the object or its children.
    protected static List<string> Played(string objectName) =>
        Program.Named(objectName).GetComponentInChildren<AudioSource>().played.Select(clip => clip.name).ToList();
}
