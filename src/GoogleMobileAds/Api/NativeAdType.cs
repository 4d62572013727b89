/*
 * Kinds of native ad; CustomTemplate is the only member defined.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate
    }
}
