/*
 * Clicks the music button and runs the host clock to check the saved flag, the button colour and
 * the music volume. A second check covers turning music off mid-fade.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MusicTests : SceneTest
{
    [Fact]
    public void ThePlaylistLoopsAndTheButtonFlipsTheMusic()
    {
        MusicColorUpdater button = Program.Named("music").GetComponent<MusicColorUpdater>();
        AudioSource music = Program.Named("MusicManager").GetComponentInChildren<AudioSource>();
        Click("music");
        Assert.False(PlayerPrefsX.GetBool(Vars.MUSIC_ON, true));
        Assert.Equal(button.musicOffColor, button.changeColorSprite.color);
        Assert.Equal(0, music.volume);
        Click("music");
        Assert.True(PlayerPrefsX.GetBool(Vars.MUSIC_ON, false));
        Assert.Equal(button.musicOnColor, button.changeColorSprite.color);
        Assert.Equal(1, music.volume);

        // Over 11 s the two themes play in turn and the playlist returns to theme1.
        Host.Run(11);
        Assert.Equal(new[] { "theme1", "theme2", "theme1" }, Played("MusicManager"));
    }

    [Fact]
    public void MusicSwitchedOffDuringAFadeStaysSilentThroughTheNextFades()
    {
        AudioSource music = Program.Named("MusicManager").GetComponentInChildren<AudioSource>();
        Host.Run(1.5f);
        Click("music");
        // Each of the next 360 frames is checked, so no fade step may raise the volume once music
        // is off.
        for (int frame = 0; frame < 6 * 60; frame++)
        {
            Host.Frame();
            Assert.Equal(0, music.volume);
        }
    }
}
