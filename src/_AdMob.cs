/*
 * Keeps one interstitial ad loaded across scenes and shows it when the static showInterstitial
 * flag is set. Start registers the event handlers and requests the first ad, and closing an ad
 * requests the next one. Update shows a loaded ad once each time the flag is set.
 */
using UnityEngine;

public class _AdMob : MonoBehaviour
{
		private GoogleMobileAds.Api.InterstitialAd interstitial;
		private GoogleMobileAds.Api.AdRequest request;
		public static bool showInterstitial = true;

		void Awake ()
		{
				// Survives scene loads, so the ad and its handlers persist.
				DontDestroyOnLoad (this.gameObject);
		}
 
		void Start ()
		{

				interstitial = new GoogleMobileAds.Api.InterstitialAd ("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
                interstitial.AdLoaded += HandleAdLoaded;
                interstitial.AdFailedToLoad += HandleAdFailedToLoad;
                interstitial.AdClosed += HandleAdClosed; 

				request = new GoogleMobileAds.Api.AdRequest.Builder ().Build ();
				interstitial.LoadAd (request);

		}

		public void HandleAdLoaded (object sender, System.EventArgs args)
		{
				print ("HandleAdLoaded event received.");
		}
		 
		public void HandleAdFailedToLoad (object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs args)
		{
				// A failed load is only logged; nothing here requests again, so a set flag keeps
				// waiting.
				print ("HandleAdFailedToLoad event received.");
		}
		 
		public void HandleAdClosed (object sender, System.EventArgs args)
		{
				print ("Ad Closed");
				// After an interstitial closes it is reloaded with a fresh request, so the next
				// time the flag is set an ad is ready.
				request = new GoogleMobileAds.Api.AdRequest.Builder ().Build ();
				interstitial.LoadAd (request);
		}
 
		void Update ()
		{
				// The flag stays set until an ad is actually loaded, so setting it before loading
				// finishes only defers the show.
				if (showInterstitial) {
						if (interstitial.IsLoaded ()) {
								Debug.Log ("Admob Insterstitial Show");
								interstitial.Show ();
								showInterstitial = false;
						}
				}
		}
}
