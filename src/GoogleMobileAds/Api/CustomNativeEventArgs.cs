/*
 * Event arguments holding one settable CustomNativeTemplateAd reference for native-ad handlers.
 */
namespace GoogleMobileAds.Api
{
    public class CustomNativeEventArgs : System.EventArgs
    {
        public CustomNativeTemplateAd nativeAd { get; set; }
    }
}
