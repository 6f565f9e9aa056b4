// Stand-in for Google Mobile Ads (ad service): interstitials load at once and show once.
namespace GoogleMobileAds.Api
{
    using System;

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class InterstitialAd
    {
        private string adUnitId;
        private bool loaded;

        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        /// <summary>
        /// Ignores the request and never fails to load.
        /// </summary>
        public void LoadAd(AdRequest request) => loaded = true;
        public bool IsLoaded() => loaded;
        public void Destroy() => loaded = false;
        public void Show()
        {
            if (loaded)
            {
                Console.WriteLine("Interstitial shown: " + adUnitId);
            }
            loaded = false;
        }
    }
}
