// Stand-in for the ad plugin's client interfaces, with the members that InterstitialAd calls.
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	public interface IAdListener
	{
		void OnAdLoaded();
		void OnAdClosed();
	}

	public interface IGoogleMobileAdsInterstitialClient
	{
		void LoadAd(AdRequest request);
		bool IsLoaded();
		void ShowInterstitial();
	}

	public interface IGoogleMobileAdsBannerClient
	{
	}
}
