namespace QuickGolf
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using UnityEngine;

    public static class Program
    {
        /// <summary>
        /// Each command receives the whole split line, so args[0] is the command name; too few
        /// words throw IndexOutOfRangeException and bad numbers throw FormatException, and Main
        /// prints both.
        /// </summary>
        private static Dictionary<string, Action<string[]>> commands = new()
        {
            ["admob"] = args => AdsCtrl.GetInstance().InitAdmob(new InitData { Ads = new AdsData { admobIdAndroid = args[1], admobIdIOS = args[2] } }),
            ["interstitial"] = args => AdsCtrl.GetInstance().AdmobShowinterstitial(),
            ["rewarded"] = args => AdsCtrl.GetInstance().RewardedVideo(),
            ["buy2000"] = args => IAP.instance.Buy2000Gold(),
            ["buy5000"] = args => IAP.instance.Buy5000Gold(),
            ["buy10000"] = args => IAP.instance.Buy10000Gold(),
            ["coins"] = args => Console.WriteLine(PrefsCenter.CoinsCount),
            ["pref"] = args => PlayerPrefs.SetInt(args[1], int.Parse(args[2])),
            ["auth"] = args => LeaderBoardCtrl.Authenticate(),
            ["score"] = args => LeaderBoardCtrl.ReportScore(long.Parse(args[1]), args[2]),
            ["leaderboard"] = args => LeaderBoardCtrl.ShowLeaderboard(args[1], args[2] == "direct"),
            ["report"] = args => LeaderBoardCtrl.ReportAchievements(args.Skip(1).Select(word => word.Split(':'))
                .Select(part => new AchievementData { NameAchievs = part[0], Id = part[1], Value = int.Parse(part[2]) }).ToArray()),
            ["achievements"] = args => LeaderBoardCtrl.ShowAchievments(),
        };

        public static void Main()
        {
            var iap = new IAP();
            // Awake and Start are non-public Unity messages, so they are called by reflection in
            // the order Unity uses; a public one would not be found and Invoke would throw.
            foreach (string step in new[] { "Awake", "Start" })
            {
                typeof(IAP).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(iap, null);
            }
            AdsCtrl.OnRewVideoFinished += () => Console.WriteLine("Reward granted");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Dropping empty entries keeps repeated spaces from shifting arguments; a blank
                // line gives no words and is reported as unknown.
                string[] args = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    if (args.Length > 0 && commands.TryGetValue(args[0], out var command))
                    {
                        command(args);
                    }
                    else
                    {
                        Console.WriteLine("Unknown command: " + line);
                    }
                }
                catch (Exception e)
                {
                    // Any failure is printed and the loop goes on; it ends only when input ends.
                    Console.WriteLine(e.GetType().Name + ": " + e.Message);
                }
            }
        }
    }
}
