/*
 * Registers itself in AdsScriptIns on Start, so callers find null until then, and there it loads
 * an AdMob interstitial and initialises Unity Ads. Each show method does nothing unless its ad is
 * ready, and the interstitial one requests the next ad right after showing.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
public class AdsScript : MonoBehaviour
{
    // The one in the scene, called by the menus.
    public static AdsScript AdsScriptIns;
    public string InterstitialUnitId, UnityGameId;
    InterstitialAd interstitial;

    void Start()
    {
        AdsScriptIns = this;
        interstitial = new InterstitialAd(InterstitialUnitId);
        RequestInterstitial();
        Advertisement.Initialize(UnityGameId);
    }

    void RequestInterstitial()
    {
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    public void _ADInterstitialShow()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            RequestInterstitial();
        }
    }

    public void _ADUnityShow()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
}
