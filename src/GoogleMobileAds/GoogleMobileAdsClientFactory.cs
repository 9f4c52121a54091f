/*
 * Creates ad clients; both methods return Android clients and pass on the listener given to them.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using GoogleMobileAds.Android;

namespace GoogleMobileAds
{
	internal class GoogleMobileAdsClientFactory
	{

		internal static IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(IAdListener listener)
		{
			return new AndroidBannerClient(listener);
		}
		
		internal static IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(IAdListener listener)
		{
			return new AndroidInterstitialClient(listener);
		}
	}
}
