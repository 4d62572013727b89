using System;
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Shows the game's ads through the ad service.
/// </summary>
public class ReklamScript : MonoBehaviour
{
    public class RewardedVideoOdul
    {
    }

    public static void InsterstitialGoster()
    {
        AdService.ShowInterstitial();
    }

    /// <summary>
    /// odul gets the reward only if the ad service grants one for the watched video.
    /// </summary>
    public static void RewardedReklamGoster(Action<RewardedVideoOdul> odul)
    {
        if (AdService.ShowRewardedVideo())
        {
            odul(new RewardedVideoOdul());
        }
    }
}
