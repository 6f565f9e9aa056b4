namespace QuickGolf
{
    using System;

    [Serializable]
    public class InitData
    {
        public AdsData Ads;
    }

    /// <summary>
    /// One ad unit id per platform; the tests expect the choice to be made by Application.platform
    /// at init.
    /// </summary>
    [Serializable]
    public class AdsData
    {
        public string admobIdIOS;
        public string admobIdAndroid;
    }
}
