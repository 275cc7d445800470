/*
 * Drives the music toggle button. It flips the stored "musicOn" flag, tints an image to match and
 * has MusicManager reapply its volume.
 */
using UnityEngine;
using UnityEngine.UI;
using CyneVik.GameConstructor;

[RequireComponent(typeof(Button))]
public class MusicColorUpdater : MonoBehaviour {
    public Image changeColorSprite; 
    public Color musicOnColor;
    public Color musicOffColor;

    private Button button;

    private void Start() {
        button = GetComponent<Button>();

        if (button == null) { return; }

        bool musicOn = PlayerPrefsX.GetBool("musicOn", true); // true: music ON

        // Change color of music button accorading to state
        ChangeColor(musicOn);

        // Init music button event
        button.onClick.RemoveAllListeners();
        // The lambda captures the local musicOn, so the flag carries across clicks and starts from
        // the stored value.
        button.onClick.AddListener(() => {
            // Sound effect
            SingletonPrefab<SoundManager>.Instance.PlayClickSound();

            musicOn = !musicOn;

            ChangeColor(musicOn);
        });
    }

    /// <summary>
    /// Also runs from Start, which writes the stored value back, defaulting a missing key to true.
    /// </summary>
    private void ChangeColor(bool isMusicOn) {
        PlayerPrefsX.SetBool("musicOn", isMusicOn);
        changeColorSprite.color = isMusicOn ? musicOnColor : musicOffColor;
        SingletonPrefab<MusicManager>.Instance.UpdateMusicStatus();
    }
}
