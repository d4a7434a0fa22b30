/*
 * Enumerates three gender values; Unknown is the enum's default (zero) member.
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
