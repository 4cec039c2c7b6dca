using UnityEngine;

/// <summary>
/// The one object kept across scene loads. It holds the stored high score and opens the
/// leaderboard.
/// </summary>
public class coin : MonoBehaviour
{
    public static coin Instance;
    public int TextHighscoreInt;

    void Start()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
        TextHighscoreInt = PlayerPrefs.GetInt("HighScore", 0);
    }

    public void ShowLeaderboards()
    {
        Social.ShowLeaderboardUI();
    }
}
