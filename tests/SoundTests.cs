/*
 * Plays each SoundManager effect and checks that the clips come from one source in call order.
 * Then clicks the sound button twice, expecting it to save SOUND_ON, recolour itself and set
 * AudioListener.volume to 0 and then back to 1.
 */
using UnityEngine;
using Xunit;

public class SoundTests : SceneTest
{
    [Fact]
    public void EffectsPlayOnOneSourceAndTheButtonFlipsTheListener()
    {
        SoundManager.Instance.PlayClickSound();
        SoundManager.Instance.PlayBuyButtonSound();
        SoundManager.Instance.PlayClickBlockSound();
        SoundManager.Instance.PlayFinishSound();
        SoundManager.Instance.PlayLoseSound();
        Assert.Equal(new[] { "click", "buy", "blockClick", "finish", "lose" }, Played("SoundManager"));

        SoundColorUpdater button = Program.Named("sound").GetComponent<SoundColorUpdater>();
        Click("sound");
        Assert.False(PlayerPrefsX.GetBool(Vars.SOUND_ON, true));
        Assert.Equal(button.soundOffColor, button.changeColorSprite.color);
        Assert.Equal(0, AudioListener.volume);
        Click("sound");
        Assert.Equal(button.soundOnColor, button.changeColorSprite.color);
        Assert.Equal(1, AudioListener.volume);
    }
}
