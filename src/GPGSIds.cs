/// <summary>
/// Holds one constant leaderboard identifier for the high-score board.
/// </summary>
public static class GPGSIds
{
    public const string leaderboard_highscore = "YOUR_LEADERBOARD_ID";
}
