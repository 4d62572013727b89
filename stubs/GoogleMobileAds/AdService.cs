// Stands in for the ad service (not the service itself): no ad is fetched or shown; each request
// writes one line saying which ad would have been shown.
using System;

namespace GoogleMobileAds.Api
{
    public static class AdService
    {
        /// <summary>
        /// Where the lines go; the host may point it at its own output.
        /// </summary>
        public static Action<string> Log = Console.WriteLine;

        /// <summary>
        /// False: a rewarded video grants no reward, unless a test's own call sets this.
        /// </summary>
        public static bool grantsReward;

        public static void ShowInterstitial()
        {
            Log("Ad: interstitial shown");
        }

        public static bool ShowRewardedVideo()
        {
            Log("Ad: rewarded video shown");
            return grantsReward;
        }
    }
}
