namespace QuickGolf
{
    using GooglePlayGames;
    using GooglePlayGames.BasicApi;
    using UnityEngine;
    using UnityEngine.SocialPlatforms;

    public class LeaderBoardCtrl
    {
        /// <summary>
        /// Activation makes Play Games the Social.Active platform. The cast in ShowLeaderboard
        /// depends on it.
        /// </summary>
        public static void Authenticate()
        {
            PlayGamesPlatform.DebugLogEnabled = false;

            PlayGamesPlatform.Activate();

            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    DebugDevBuild.Log("Authentication successful");
                }
                else
                {
                    DebugDevBuild.Log("Authentication failed");
                }
            });
        }

        public static void ReportScore(long score, string leaderboardID)
        {
            // A score reported while signed out is dropped, not queued.
            if (Social.localUser.authenticated)
            {
                Social.ReportScore(score, leaderboardID, (bool success) =>
                {
                    if (success)
                    {
                        DebugDevBuild.Log("Update Score Success");
                    }
                    else
                    {
                        DebugDevBuild.Log("Update Score Fail");
                    }
                });
            }
        }

        public static void ShowLeaderboard(string leaderboardID, bool doOpenDirectly)
        {
            if (doOpenDirectly)
            {
                ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderboardID);
            }
            else
            {
                Social.ShowLeaderboardUI();
            }            
        }

        public static void ReportAchievements(AchievementData[] achData)
        {
            // Game overs since the last successful report. For example, 57 total with 50 reported
            // gives 7 steps.
            int countGames = PrefsCenter.GameOversCount - PrefsCenter.GameOversCountReported;
            foreach (AchievementData item in achData)
            {
                // The three game-count achievements all receive the same delta.
                if (item.NameAchievs == "50Games")
                {
                    ReportAchievCountGames(item, countGames);
                }
                else if (item.NameAchievs == "125Games")
                {
                    ReportAchievCountGames(item, countGames);
                }
                else if (item.NameAchievs == "300Games")
                {
                    ReportAchievCountGames(item, countGames);
                }
                else if (item.NameAchievs == "10thLevel")
                {
                    // Unlocks once the best score reaches item.Value.
                    if (PrefsCenter.LvlBestScore >= item.Value)
                    {
                        UnlockAchievAndroid(item.Id);                        
                    }
                }
                else if (item.NameAchievs == "30Points")
                {
                    if (PrefsCenter.LvlBestScore >= item.Value)
                    {
                        UnlockAchievAndroid(item.Id);                        
                    }
                }
                else if (item.NameAchievs == "TotalOf1000Point")
                {
                    int points = PrefsCenter.TotalPoints;
                    // Points are captured before the async call, so the reported mark becomes the
                    // value actually sent. For example, 640 total with 500 reported sends 140,
                    // then stores 640.
                    IncrementAchievs(item.Id, (points - PrefsCenter.TotalPointsReported), (bool success) => { if (success) PrefsCenter.TotalPointsReported = points; });
                }
            }
        }

        public static void ResetAchievements()
        {
        }

        public static void ShowAchievments()
        {
            Social.ShowAchievementsUI();
        }

        private static void IncrementAchievs(string id, int steps, System.Action<bool> callback)
        {
            PlayGamesPlatform.Instance.IncrementAchievement(id, steps, callback);
        }

        private static void UnlockAchievAndroid(string id)
        {
            // In the Social API, progress 100.0 means fully unlocked.
            Social.ReportProgress(id, 100.0, (bool success) => { });
        }

        private static void ReportAchievCountGames(AchievementData item, int countGames)
        {
            // Captured before the call, and stored only on success, so after a failure the same
            // delta is sent again next time.
            int games = PrefsCenter.GameOversCount;
            // All three game-count achievements share GameOversCountReported, so any one
            // successful callback advances it for all.
            IncrementAchievs(item.Id, countGames, (bool success) => { if (success) PrefsCenter.GameOversCountReported = games; });
        }
    }
}
