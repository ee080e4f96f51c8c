using UnityEngine;
using GoogleMobileAds.Api;
namespace GoogleMobileAds.Common
{
	// The Google Mobile Ads plugin interface that any platform-specific client must
	// implement. An instance of this interface is returned by the
	// AdModelInterfaceFactory.
	internal interface IGoogleMobileAdsInterstitialClient
	{
		// Creates a new interstitial object.
		
		// The adUnitId parameter is used to configure the interstitial object so that
		// it can identify your application when making an ad request.
		void CreateInterstitialAd(string adUnitId);
		
		// Tells the interstitial object to load a new ad.
		// The AdRequest provides information for targeting and the optional
		// extras.
		// The interstitial must be created with the thread it was constructed on waiting
		// for the interstitial.Loaded or interstitial.FailedToLoad events.
		void LoadAd(GoogleMobileAds.Api.AdRequest request);
		
		// Get whether or not the ad has loaded.
		bool IsLoaded(); // runs on incoming thread
		
		// Shows the interstitial ad.
		void ShowInterstitial();
		
		// This destroys the ad. The interstitial object will no longer be usable, the
		// only purpose of the interstitial after the destroy call is to call the
		// Dispose() on it.
		void DestroyInterstitial();
		
		// Special use for making Android purchases. To set the particular
		// purchase handler, call this before creating an interstitial.
		
		// Since this is set one time through a memory barrier and then returned
		// to the ad, the purchase handler will be available to the ad
		// instance. It is not allow to change the purchase handler once it is
		// set.
		void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
	}
}
