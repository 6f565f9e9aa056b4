namespace QuickGolf.Tests
{
    using System;
    using System.IO;
    using System.Text.RegularExpressions;
    using GooglePlayGames;
    using UnityEngine;
    using UnityEngine.Purchasing;
    using Xunit;

    /// <summary>
    /// These tests share static state (PlayerPrefs, Social.Active, the AdsCtrl instance, the
    /// console writer); xUnit runs one class's tests one at a time, and each test sets the values
    /// it reads.
    /// </summary>
    public class JobsTests
    {
        private static string Output(Action action)
        {
            // Console output is never restored, so later writes go to the last writer.
            var writer = new StringWriter();
            Console.SetOut(writer);
            action();
            return writer.ToString();
        }

        [Fact]
        public void InterstitialShowsThePlatformsAdUnitAndIsRequestedAgain()
        {
            var initData = new InitData { Ads = new AdsData { admobIdAndroid = "a-id", admobIdIOS = "i-id" } };
            Application.platform = RuntimePlatform.IPhonePlayer;
            AdsCtrl.GetInstance().InitAdmob(initData);
            Application.platform = RuntimePlatform.Android;
            // The platform is read at init, so the iOS id is still shown after switching back to
            // Android. The stub prints only when an ad is loaded, so three calls print the id
            // twice.
            Assert.Equal(2, Regex.Matches(Output(() => { for (int i = 0; i < 3; i++) AdsCtrl.GetInstance().AdmobShowinterstitial(); }), "shown: i-id").Count);
            AdsCtrl.GetInstance().InitAdmob(initData);
            Assert.Contains("shown: a-id", Output(AdsCtrl.GetInstance().AdmobShowinterstitial));
        }

        [Fact]
        public void RewardedVideoRewardsOnce()
        {
            int rewards = 0;
            // The handler stays subscribed to the static event after this test.
            AdsCtrl.OnRewVideoFinished += () => rewards++;
            AdsCtrl.GetInstance().RewardedVideo();
            Assert.Equal(1, rewards);
        }

        [Fact]
        public void GoldIsAddedOnlyWhenPaid()
        {
            var iap = new IAP();
            iap.InitializePurchasing();
            PrefsCenter.CoinsCount = 0;
            // PaymentsAccepted starts false, so the stub declines the first purchase and no gold
            // is added.
            Assert.Contains("PaymentDeclined", Output(iap.Buy2000Gold));
            Assert.Equal(0, PrefsCenter.CoinsCount);
            UnityPurchasing.PaymentsAccepted = true;
            iap.Buy2000Gold();
            Assert.Equal(2000, PrefsCenter.CoinsCount);
            iap.Buy5000Gold();
            Assert.Equal(7000, PrefsCenter.CoinsCount);
            iap.Buy10000Gold();
            // Reset before the assert so a failing check cannot leave payments accepted for other
            // tests.
            UnityPurchasing.PaymentsAccepted = false;
            Assert.Equal(17000, PrefsCenter.CoinsCount);
        }

        [Fact]
        public void ScoresCountOnlyWhenSignedInAndTheBestIsShown()
        {
            // A fresh platform keeps scores from other tests out; both Instance and Social.Active
            // point to it.
            Social.Active = PlayGamesPlatform.Instance = new PlayGamesPlatform();
            // Reported before signing in, so 500 must not count; 80 is below 120, so the best
            // stays 120.
            LeaderBoardCtrl.ReportScore(500, "lb");
            LeaderBoardCtrl.Authenticate();
            LeaderBoardCtrl.ReportScore(120, "lb");
            LeaderBoardCtrl.ReportScore(80, "lb");
            Assert.Equal("Leaderboard lb: best score 120", Output(() => LeaderBoardCtrl.ShowLeaderboard("lb", true)).Trim());
            Assert.Equal("Leaderboard lb: best score 120", Output(() => LeaderBoardCtrl.ShowLeaderboard("lb", false)).Trim());
        }

        [Fact]
        public void AchievementsFollowTheSavedProgress()
        {
            PlayGamesPlatform.Instance = new PlayGamesPlatform();
            LeaderBoardCtrl.Authenticate();
            PrefsCenter.LvlBestScore = 30;
            PrefsCenter.TotalPoints = 700;
            PrefsCenter.TotalPointsReported = 200;
            PrefsCenter.GameOversCount = 60;
            PrefsCenter.GameOversCountReported = 0;
            var achData = new[]
            {
                new AchievementData { NameAchievs = "10thLevel", Id = "level", Value = 30 },
                new AchievementData { NameAchievs = "30Points", Id = "points", Value = 31 },
                new AchievementData { NameAchievs = "TotalOf1000Point", Id = "total" },
                new AchievementData { NameAchievs = "50Games", Id = "g50" },
                new AchievementData { NameAchievs = "125Games", Id = "g125" },
            };
            // Reported twice to show that only unreported progress is sent: total gets 700 - 200 =
            // 500 steps, and both game counters get 60 - 0 = 60 steps, with nothing added the
            // second time.
            LeaderBoardCtrl.ReportAchievements(achData);
            LeaderBoardCtrl.ReportAchievements(achData);
            string shown = Output(LeaderBoardCtrl.ShowAchievments);
            // A best score of 30 meets level's Value of 30, giving 100%; points needs 31, so
            // nothing is reported for it.
            Assert.Contains("level: 100%", shown);
            Assert.DoesNotContain("points", shown);
            Assert.Contains("total: 500 steps", shown);
            Assert.Contains("g50: 60 steps", shown);
            Assert.Contains("g125: 60 steps", shown);
            Assert.Equal(700, PrefsCenter.TotalPointsReported);
            Assert.Equal(60, PrefsCenter.GameOversCountReported);
        }
    }
}
