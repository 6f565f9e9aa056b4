// Stand-in for Google Play Games (sign-in, leaderboards, achievements), kept in memory.
namespace GooglePlayGames
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.SocialPlatforms;

    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static bool DebugLogEnabled;
        public static PlayGamesPlatform Instance = new PlayGamesPlatform();
        private Dictionary<string, long> scores = new();
        private Dictionary<string, double> progress = new();
        private Dictionary<string, int> steps = new();

        public bool authenticated { get; private set; }
        public ILocalUser localUser => this;

        public static void Activate() => Social.Active = Instance;

        public void Authenticate(Action<bool> callback)
        {
            // Always succeeds, with no sign-in step.
            authenticated = true;
            callback(true);
        }
        /// <summary>
        /// Records and succeeds even when not signed in; the real platform reports false then.
        /// </summary>
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            scores[board] = Math.Max(score, scores.GetValueOrDefault(board, long.MinValue));
            callback(true);
        }
        public void ReportProgress(string id, double percent, Action<bool> callback)
        {
            progress[id] = percent;
            callback(true);
        }
        public void IncrementAchievement(string id, int count, Action<bool> callback)
        {
            if (authenticated)
                steps[id] = steps.GetValueOrDefault(id) + count;
            callback(authenticated);
        }
        public void ShowLeaderboardUI(string board) => Console.WriteLine("Leaderboard " + board + ": best score " + scores.GetValueOrDefault(board));
        public void ShowLeaderboardUI()
        {
            foreach (string board in scores.Keys)
            {
                ShowLeaderboardUI(board);
            }
        }
        public void ShowAchievementsUI()
        {
            foreach (var item in progress)
            {
                Console.WriteLine("Achievement " + item.Key + ": " + item.Value + "%");
            }
            foreach (var item in steps)
            {
                Console.WriteLine("Achievement " + item.Key + ": " + item.Value + " steps");
            }
        }
    }
}

namespace GooglePlayGames.BasicApi
{
}
