/*
 * Releases cheat keys for one frame at a time and checks the saved score and the game state.
 */
using UnityEngine;
using Xunit;

public class CheatCodeTests : SceneTest
{
    [Fact]
    public void KeyAAddsScoreAndKeyKOpensTheFinishDialog()
    {
        Input.ReleaseKey(KeyCode.A);
        Host.Frame();
        Host.Frame();
        // Key A is expected to raise the saved score from 0 to 999.
        Assert.Equal(999, PlayerPrefs.GetInt(Vars.PLAYER_SCORE));

        Input.ReleaseKey(KeyCode.K);
        Host.Frame();
        Assert.Equal(GameState.Finish, GameplayManger.Instance.gameState);
    }
}
