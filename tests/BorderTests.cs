/*
 * Sends OnTriggerEnter2D to the Border object with a block's collider and checks the game state
 * and SoundManager clips that follow.
 */
using UnityEngine;
using Xunit;

public class BorderTests : SceneTest
{
    /// <summary>
    /// Hands the named block's Collider2D to the Border's trigger handler, as the physics engine
    /// would.
    /// </summary>
    static void Enter(string block) =>
        Program.Named("Border").SendMessage("OnTriggerEnter2D", Program.Named(block).GetComponent<Collider2D>());

    [Fact]
    public void AGreenBlockOutDuringPlayFailsTheLevel()
    {
        // The level must be started first: OutsidePlayNothingHappens shows the border does nothing
        // in MainMenu.
        GameplayManger.Instance.OnLevelStart();
        GameObject green = Program.Named("green");
        Enter("green");
        // Passes because a destroyed object tests false, so the green block was destroyed.
        Assert.False(green);
        Assert.Equal(GameState.Failed, GameplayManger.Instance.gameState);
        Assert.Equal(new[] { "lose" }, Played("SoundManager"));
    }

    [Fact]
    public void TheLastRedBlockOfEitherKindFinishesTheLevel()
    {
        // A second red block, of the clickable kind, so the first exit leaves one red block and
        // play goes on.
        Program.BuildBlock("clickable", BlockType.Red_Clickable, GravityType.Down, new Vector3(-3, 0)).SetActive(true);
        GameplayManger.Instance.OnLevelStart();
        Enter("red");
        Assert.Equal(GameState.Playing, GameplayManger.Instance.gameState);
        Enter("clickable");
        Assert.Equal(GameState.Finish, GameplayManger.Instance.gameState);
        Assert.True(GameplayManger.Instance.finishDialog.activeSelf);
        Assert.Equal(new[] { "finish" }, Played("SoundManager"));
    }

    [Fact]
    public void OutsidePlayNothingHappens()
    {
        GameObject red = Program.Named("red");
        Enter("red");
        Assert.True(red);
        Assert.Equal(GameState.MainMenu, GameplayManger.Instance.gameState);
    }
}
