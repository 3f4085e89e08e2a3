// Stand-in for AdMob (GoogleMobileAds.Api): only the members that the menu's ad scripts call.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
        /// <summary>
        /// Loading succeeds at once and never fails here, whereas AdMob fetches the ad
        /// asynchronously and can fail to load it.
        /// </summary>
        public void LoadAd(AdRequest request) { loaded = true; }
        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            loaded = false;
            Console.WriteLine("AdMob interstitial " + adUnitId + " shown");
        }
    }

    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
        string loadedUnitId;

        public void LoadAd(AdRequest request, string adUnitId) { loadedUnitId = adUnitId; }
        public bool IsLoaded() { return loadedUnitId != null; }

        public void Show()
        {
            Console.WriteLine("AdMob rewarded video " + loadedUnitId + " shown");
            loadedUnitId = null;
        }
    }
}
