// Stand-in for the ad network behind the plugin's Android clients: a load succeeds at once, and a
// shown interstitial is a line on standard output, closed at once.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Android
{
	public class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		IAdListener listener;
		bool loaded;

		public AndroidInterstitialClient(IAdListener listener)
		{
			this.listener = listener;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			listener.OnAdLoaded();
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void ShowInterstitial()
		{
			Console.WriteLine("interstitial ad shown");
			loaded = false;
			listener.OnAdClosed();
		}
	}

	/// <summary>
	/// Nothing shows a banner.
	/// </summary>
	public class AndroidBannerClient : IGoogleMobileAdsBannerClient
	{
		public AndroidBannerClient(IAdListener listener)
		{
		}
	}
}
