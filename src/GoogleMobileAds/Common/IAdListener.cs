using UnityEngine;
namespace GoogleMobileAds.Common
{
	/**
	 * <summary>An ad listener that can be attached to native banner and interstitial ad objects.</summary>
	 */
	internal interface IAdListener
	{
		/// <summary>
		/// These events cover the ad lifecycle, from load or load failure through open, closing,
		/// closed and leaving the app.
		/// </summary>
		void FireAdLoaded();
		
		void FireAdFailedToLoad(string message);
		void FireAdOpened();
		
		void FireAdClosing();
		
		void FireAdClosed();
		
		void FireAdLeftApplication();
	}
}
