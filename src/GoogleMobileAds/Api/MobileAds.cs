#if UNITY_ANDROID

using GoogleMobileAds.Common;
using System;
using System.Reflection;

namespace GoogleMobileAds.Api
{
    public class MobileAds
    {
        public MobileAds ()
        {
        }

        public static void Initialize(string appId)
        {
	          client.Initialize(appId);
	      }

        private static IMobileAdsClient GetMobileAdsClient()
        {

            Type medationClientType = Type.GetType("GoogleMobileAds.GoogleMobileAdsClientFactory,Assembly-CSharp");
            MethodInfo clientFactoryMethodInfo = medationClientType.GetMethod("MobileAdsInstance",
                                                    BindingFlags.Public | BindingFlags.Static);

			return (IMobileAdsClient) clientFactoryMethodInfo.Invoke(null, null);
        }

    	private static readonly IMobileAdsClient client = GetMobileAdsClient();
    }
}

#endif
