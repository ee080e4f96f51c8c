using UnityEngine;
using GoogleMobileAds.Api;
namespace GoogleMobileAds.Common
{
	// The Google Mobile Ads plugin interface that any platform-specific client must
	// implement. An instance of this interface is returned by the
	// AdModelInterfaceFactory.
	internal interface IGoogleMobileAdsBannerClient
	{
		// Creates a new BannerView object.
		
		// The adUnitId parameter is used to configure the BannerView object so that
		// it can identify your application when making an ad request.
		
		// The adSize parameter determines the size of the BannerView object.
		
		// The position parameter tells the SDK where on the screen to anchor the
		// BannerView object.
		
		// The BannerView is created as hidden until LoadAd() has succeeded. Please
		// refer to the LoadAd() documentation for more information.
		void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize,
		                      GoogleMobileAds.Api.AdPosition position);
		
		// Tells the BannerView to load an ad.
		// The AdRequest provides information for targeting and the optional
		// extras.
		// The BannerView must be created with the thread it was constructed on waiting
		// for the bannerView.Loaded or bannerView.FailedToLoad events.
		void LoadAd(GoogleMobileAds.Api.AdRequest request);
		
		// Sets the visibility of BannerView.
		
		// All BannerView objects are initialized as hidden until the first
		// LoadAd() has succeeded. Thereafter, the last call to LoadAd() or
		// SetVisibility() determines the visibility of the BannerView.
		
		// If visibility is true, BannerView renders a loaded creative to the screen and
		// continues to load new creatives at the appropriate intervals.
		// If visibility is false, BannerView stops loading new ad requests completely and
		// does not render a creative to the screen.
		void ShowBannerView();
		/// <summary>
		/// After a hide, the banner stops loading and rendering until it is shown again.
		/// </summary>
		void HideBannerView();
		/// <summary>
		/// Once destroyed, the banner view must be created again before it can load another ad;
		/// hiding it only stops display.
		/// </summary>
		void DestroyBannerView();
	}
}
