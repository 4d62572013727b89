// Stands in for the ad plugin's types that src/GoogleMobileAds/Common names (not the plugin
// itself); nothing here calls a member of them.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
