using UnityEngine;

/// <summary>
/// The player's score, saved under Vars.PLAYER_SCORE.
/// </summary>
public static class ScoreManager
{
    public static void AddScore(int score)
    {
        PlayerPrefs.SetInt(Vars.PLAYER_SCORE, PlayerPrefs.GetInt(Vars.PLAYER_SCORE, 0) + score);
    }

    public static bool CanBuy(int price)
    {
        return PlayerPrefs.GetInt(Vars.PLAYER_SCORE, 0) >= price;
    }

    /// <summary>
    /// Takes the price when the score covers it; otherwise changes nothing and answers false.
    /// </summary>
    public static bool ClaimScore(int price)
    {
        if (!CanBuy(price))
            return false;

        AddScore(-price);
        return true;
    }
}
