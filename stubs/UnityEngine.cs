// Stand-in for the Unity engine (host): the members the game's scripts call.
namespace UnityEngine
{
    using System;
    using System.Collections.Generic;
    using UnityEngine.SocialPlatforms;

    public class MonoBehaviour
    {
    }

    public enum RuntimePlatform
    {
        Android,
        IPhonePlayer
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.Android;
    }

    public static class Debug
    {
        /// <summary>
        /// Always true here; Unity gives true only in the Editor and in development builds.
        /// </summary>
        public static bool isDebugBuild => true;
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory only; Unity saves PlayerPrefs across runs.
        /// </summary>
        private static Dictionary<string, int> ints = new();
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Social
    {
        public static ISocialPlatform Active = new LocalPlatform();
        public static ILocalUser localUser => Active.localUser;
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
        public static void ReportProgress(string id, double progress, Action<bool> callback) => Active.ReportProgress(id, progress, callback);
        public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
        public static void ShowAchievementsUI() => Active.ShowAchievementsUI();

        private class LocalPlatform : ISocialPlatform, ILocalUser
        {
            public ILocalUser localUser => this;
            public bool authenticated => false;
            public void Authenticate(Action<bool> callback) => callback(false);
            public void ReportScore(long score, string board, Action<bool> callback) => callback(false);
            public void ReportProgress(string id, double progress, Action<bool> callback) => callback(false);
            public void ShowLeaderboardUI()
            {
            }
            public void ShowAchievementsUI()
            {
            }
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    using System;

    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ReportProgress(string id, double progress, Action<bool> callback);
        void ShowLeaderboardUI();
        void ShowAchievementsUI();
    }
}
