// Stand-in for the ad plugin's interstitial and request: the interstitial hands each call to the
// client that GoogleMobileAdsClientFactory gives, and raises what it reports.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd : IAdListener
	{
		IGoogleMobileAdsInterstitialClient client;

		public event EventHandler AdLoaded;
#pragma warning disable 67
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
#pragma warning restore 67
		public event EventHandler AdClosed;

		public InterstitialAd(string adUnitId)
		{
			client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsInterstitialClient(this);
		}

		public void LoadAd(AdRequest request)
		{
			client.LoadAd(request);
		}

		public bool IsLoaded()
		{
			return client.IsLoaded();
		}

		public void Show()
		{
			client.ShowInterstitial();
		}

		void IAdListener.OnAdLoaded()
		{
			if(AdLoaded != null)
				AdLoaded(this, EventArgs.Empty);
		}

		void IAdListener.OnAdClosed()
		{
			if(AdClosed != null)
				AdClosed(this, EventArgs.Empty);
		}
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}
}
