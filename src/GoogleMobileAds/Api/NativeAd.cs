/*
 * Two enums: a gender with an Unknown first value, and a native ad type with a single member.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }

    public enum NativeAdType
    {
        CustomTemplate
    }
}
