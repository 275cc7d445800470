using UnityEngine;
using System.Linq;

/// <summary>
/// Runs the level: OnLevelStart counts its red blocks, the last red one out finishes it and a green
/// one fails it.
/// </summary>
public class GameplayManger : Singleton<GameplayManger>
{
    public GameState gameState;
    public GameObject finishDialog;
    public HowToPlayWindow[] howToPlayWindows = new HowToPlayWindow[0];

    private int redBlocksLeft;

    public void OnLevelStart()
    {
        gameState = GameState.Playing;
        redBlocksLeft = FindObjectsOfType<Block>().Count(block => block.BlockType == BlockType.Red || block.BlockType == BlockType.Red_Clickable);

        // Only the selected level's how-to-play window is shown.
        int level = PlayerPrefsX.GetInt(Vars.SELECTED_LEVEL, 0);
        foreach (HowToPlayWindow howToPlay in howToPlayWindows)
            howToPlay.window.SetActive(howToPlay.levelNumber == level);
    }

    public void OnDestroyRedBlock()
    {
        redBlocksLeft--;
        if (redBlocksLeft == 0)
            OpenFinishDialog();
    }

    public void OnDestroyGreenBlock()
    {
        gameState = GameState.Failed;
        SingletonPrefab<SoundManager>.Instance.PlayLoseSound();
    }

    public void OpenFinishDialog()
    {
        gameState = GameState.Finish;
        finishDialog.SetActive(true);
        SingletonPrefab<SoundManager>.Instance.PlayFinishSound();
    }
}
