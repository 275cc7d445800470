/*
 * Checks that level buttons show their number and the saved decor, and that a click starts the
 * level. It also checks that a locked level ignores clicks.
 */
using UnityEngine;
using Xunit;

public class LevelButtonTests : SceneTest
{
    /// <summary>
    /// The transform that holds a level button's decor.
    /// </summary>
    static Transform Face(string level) => Program.Named(level).GetComponentInChildren<DecorableFace>().transform;

    [Fact]
    public void ShowsItsNumberTheDecorWhenCompletedAndStartsItsLevelOnClick()
    {
        PlayerPrefs.SetInt(Vars.ACTIVE_DECOR, 2);
        LoadScene();
        // One frame passes before the number and decor are read.
        Host.Frame();
        Assert.Equal("1", Program.Named("level1").GetComponent<LevelItemPrefab>().levelTexts.text);
        // level1 carries no decor, while level2 wears decor 2.
        Assert.Equal(0, Face("level1").childCount);
        Assert.Equal("HeartsOnGui(Clone)", Face("level2").GetChild(0).GetChild(0).name);

        // Set to 5 first so the click is seen to write level1's index, 0.
        PlayerPrefs.SetInt(Vars.SELECTED_LEVEL, 5);
        Click("level1");
        Assert.Equal(0, PlayerPrefs.GetInt(Vars.SELECTED_LEVEL));
        Assert.Equal(new[] { "click" }, Played("SoundManager"));
        Assert.Equal(GameState.Playing, GameplayManger.Instance.gameState);
        Assert.True(Program.Named("HowToPlay1").activeSelf);
    }

    [Fact]
    public void ALockedLevelDoesNothing()
    {
        GameObject level = Program.Named("level1");
        // Locks level1 with index 0, so the click must neither start play nor sound.
        level.GetComponent<LevelItemPrefab>().UpdateLevelInfo(0, StatusLevel.Locked);
        Click("level1");
        Assert.Equal(GameState.MainMenu, GameplayManger.Instance.gameState);
        Assert.Empty(Played("SoundManager"));
    }
}
