/*
 * Sets up one level button: it shows the one-based level number and, for completed levels, applies
 * a decoration one frame later. For playable levels it wires the click to store the selected
 * index, play a click sound and start the level. For any other status it clears the click
 * listeners.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections;

public class LevelItemPrefab : MonoBehaviour {

    public Text levelTexts;

    [HideInInspector]
    public int indexLevel;

    [HideInInspector]
    public StatusLevel statusLevel;

    [HideInInspector]
    public Animator animator;

    DecorableFace faceDecor;

    void Awake()
    {
        animator = GetComponent<Animator>();
    }
    /// <summary>
    /// Started only by UpdateLevelInfo for completed levels. It waits until the end of the frame
    /// before looking for the DecorableFace child.
    /// </summary>
    IEnumerator ChangeDecorElement()
    {
        yield return new WaitForEndOfFrame();
        faceDecor = GetComponentInChildren<DecorableFace>();
        Singleton<ShopManager>.Instance.SetDecor(faceDecor,false);
    }
    public void UpdateLevelInfo(int _indexLevel, StatusLevel _statusLevel) {
        indexLevel = _indexLevel;
        statusLevel = _statusLevel;

        // indexLevel is zero-based, so index 0 shows "1".
        levelTexts.text = (indexLevel + 1).ToString();
        if (statusLevel == StatusLevel.Complete)
        StartCoroutine(ChangeDecorElement());

        switch (statusLevel) {
            case StatusLevel.NotCompleted:
            case StatusLevel.Complete:
                // The lambda reads the indexLevel field when clicked, so it stores whatever index
                // was set last.
                GetComponent<Button>().onClick.AddListener(() => {
                    PlayerPrefsX.SetInt("selectedLevel", indexLevel);
                    SingletonPrefab<SoundManager>.Instance.PlayClickSound();
                    Singleton<GameplayManger>.Instance.OnLevelStart();
                });
                break;

            default:
                // Any status other than NotCompleted or Complete leaves the button with no click
                // listeners.
                GetComponent<Button>().onClick.RemoveAllListeners();
                break;
        }
    }
}
