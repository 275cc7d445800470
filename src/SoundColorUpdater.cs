/*
 * Drives the sound toggle button. It flips the stored "soundOn" flag, tints an image to match and
 * has SoundManager set the global listener volume.
 */
using UnityEngine;
using UnityEngine.UI;
using CyneVik.GameConstructor;

[RequireComponent(typeof(Button))]
public class SoundColorUpdater : MonoBehaviour {
    public Image changeColorSprite;
    public Color soundOnColor;
    public Color soundOffColor;

    private Button button;

    private void Start() {
        button = GetComponent<Button>();

        if (button == null) { return; }

        bool soundOn = PlayerPrefsX.GetBool("soundOn", true); // true: sound ON

        // Change color of sound button accorading to state
        ChangeColor(soundOn);

        // Init sound button event
        button.onClick.RemoveAllListeners();
        // The captured local soundOn persists between clicks, starting from the value read in
        // Start.
        button.onClick.AddListener(() => {

            // Sound effect
            SingletonPrefab<SoundManager>.Instance.PlayClickSound();

            soundOn = !soundOn;

            ChangeColor(soundOn);
        });
    }

    /// <summary>
    /// Runs once from Start as well, so the colour and listener volume match the stored flag before
    /// any click.
    /// </summary>
    private void ChangeColor(bool isSoundOn) {
        PlayerPrefsX.SetBool("soundOn", isSoundOn);
        changeColorSprite.color = isSoundOn ? soundOnColor : soundOffColor;

        // Assign sound state
        SingletonPrefab<SoundManager>.Instance.UpdateSoundStats();
    }
}
