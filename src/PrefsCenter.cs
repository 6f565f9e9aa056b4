namespace QuickGolf
{
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public static class PrefsCenter
    {
        public static int CoinsCount { get => Get(); set => Set(value); }
        public static int GameOversCount { get => Get(); set => Set(value); }
        public static int GameOversCountReported { get => Get(); set => Set(value); }
        public static int LvlBestScore { get => Get(); set => Set(value); }
        public static int TotalPoints { get => Get(); set => Set(value); }
        public static int TotalPointsReported { get => Get(); set => Set(value); }

        /// <summary>
        /// CallerMemberName makes each property's own name its PlayerPrefs key, so renaming a
        /// property loses its saved value; unset keys read 0.
        /// </summary>
        private static int Get([CallerMemberName] string key = null) => PlayerPrefs.GetInt(key);
        private static void Set(int value, [CallerMemberName] string key = null) => PlayerPrefs.SetInt(key, value);
    }
}
