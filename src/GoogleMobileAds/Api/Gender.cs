/*
 * Gender values for an ad request, with Unknown as the zero member.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
