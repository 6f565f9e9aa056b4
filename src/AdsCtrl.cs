namespace QuickGolf
{
    using GoogleMobileAds.Api;
    using System;
    using UnityEngine;
    using UnityEngine.Advertisements;

    public class AdsCtrl
    {
        private static AdsCtrl instance;

        private InterstitialAd interstitial;
        private AdRequest requestInter;
        private string idInter;

        private string rewardedVideoZone;

        /// <summary>
        /// Starts as an empty delegate so invoking it never hits null, even with no subscribers.
        /// </summary>
        public static event Action OnRewVideoFinished = () => { };

        public static AdsCtrl GetInstance()
        {
            if (instance == null)
            {
                instance = new AdsCtrl();
            }
            return instance;
        }
        public void InitAdmob(InitData initDataObj)
        {
            idInter = (Application.platform == RuntimePlatform.IPhonePlayer) ?
                                        initDataObj.Ads.admobIdIOS : initDataObj.Ads.admobIdAndroid;

            InterstitialRequest();
        }
        public void AdmobShowinterstitial()
        {
            if (interstitial.IsLoaded())
            {
                interstitial.Show();
            }
            else
            {
                // With nothing loaded yet, this call shows nothing and only starts a fresh load,
                // so a later call may show it.
                InterstitialRequest();
            }
        }
        private void InterstitialRequest()
        {
            // The previous ad is destroyed before being replaced, so only one InterstitialAd is
            // held at a time.
            interstitial?.Destroy();
            interstitial = new InterstitialAd(idInter);
            requestInter = new AdRequest.Builder().Build();
            interstitial.LoadAd(requestInter);
        }
        public void RewardedVideo()
        {
            if (IsUnityAdsReady())
            {
                Advertisement.Show(rewardedVideoZone, new ShowOptions()
                {
                    resultCallback = result =>
                    {
                        // Only a finished view raises the reward event. Skipped or failed shows
                        // grant nothing.
                        if (result == ShowResult.Finished)
                        {
                            OnRewVideoFinished();
                        }
                    }
                });
            }
        }
        /// <summary>
        /// Also sets rewardedVideoZone to the first ready placement, which RewardedVideo then
        /// shows. If neither is ready, it is left at the second name.
        /// </summary>
        public bool IsUnityAdsReady()
        {
            rewardedVideoZone = "rewardedVideo";
            if (Advertisement.IsReady(rewardedVideoZone))
                return true;

            rewardedVideoZone = "rewardedVideoZone";
            if (Advertisement.IsReady(rewardedVideoZone))
                return true;

            return false;
        }
    }
}
