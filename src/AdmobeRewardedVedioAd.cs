/*
 * Loads an AdMob rewarded video on Start. ShowRewardBasedVideo shows it only if it is loaded and
 * then requests the next one, so a call made before loading finishes does nothing.
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class AdmobeRewardedVedioAd : MonoBehaviour {
    public string RewardedUnitId;
    RewardBasedVideoAd rewardBasedVideo;
	// Use this for initialization
	void Start () {
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        RequestRewardBasedVideo();
	}

    void RequestRewardBasedVideo()
    {
        rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(), RewardedUnitId);
    }

    public void ShowRewardBasedVideo()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
            RequestRewardBasedVideo();
        }
    }
}
