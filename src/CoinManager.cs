using UnityEngine;

/// <summary>
/// NewJump5 hands a new best over in value1; the game-over panel calls AddCoin1 to store it.
/// </summary>
public class CoinManager : MonoBehaviour
{
    public string value1;

    /// <summary>
    /// Stores value1 as the high score and reports it to the leaderboard.
    /// </summary>
    public void AddCoin1()
    {
        int best = int.Parse(value1);
        PlayerPrefs.SetInt("HighScore", best);
        coin.Instance.TextHighscoreInt = best;
        Social.ReportScore(best, GPGSIds.leaderboard_highscore, (bool success) => { });
    }
}
