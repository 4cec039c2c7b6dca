// Stand-in for the Unity engine (UnityEngine): PlayerPrefs kept in memory for the run, scene
// loading that the host carries out, and Social as the Google Play Games leaderboard, kept in
// memory and printed when shown. No one signs in and nothing leaves this machine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Social
    {
        /// <summary>
        /// The scores reported, per leaderboard id.
        /// </summary>
        public static readonly Dictionary<string, List<long>> reportedScores = new Dictionary<string, List<long>>();
        public static int leaderboardShown;

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!reportedScores.TryGetValue(board, out var scores))
            {
                reportedScores[board] = scores = new List<long>();
            }
            scores.Add(score);
            callback(true);
        }

        public static void ShowLeaderboardUI()
        {
            leaderboardShown++;
            var boards = reportedScores.Select(b => $"{b.Key}: {string.Join(", ", b.Value.OrderByDescending(s => s))}");
            Console.WriteLine("[leaderboard] " + (reportedScores.Count == 0 ? "no scores yet" : string.Join("; ", boards)));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Stand-in only: the scene asked for, which the host loads after the frame; null when none.
        /// </summary>
        public static string sceneToLoad;

        public static void LoadScene(string sceneName)
        {
            sceneToLoad = sceneName;
        }
    }
}
