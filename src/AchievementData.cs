namespace QuickGolf
{
    using System;

    [Serializable]
    public class AchievementData
    {
        public string NameAchievs;
        public string Id;
        /// <summary>
        /// Stays 0 when not set, as for the step-counted achievements in the tests.
        /// </summary>
        public int Value;
    }
}
