using UnityEngine;
namespace GoogleMobileAds.Api
{
	// The IInAppPurchaseHandler interface is implemented by the plugin user.
	public interface IInAppPurchaseHandler
	{
		// This callback is sent by the plugin when a purchase related to the ad
		// has finished.
		void OnInAppPurchaseFinished(IInAppPurchaseResult result);
		
		// This function is called when a leftover, unfinished purchase is found.
		// The user must return an indication of if a purchase with a particular
		// sku is valid, so that non-consumable purchases can be redelivered.
		// Return true to approve the purchase, and false otherwise.
		bool IsValidPurchase(string sku);

		/**
		 * <summary>This value is used by the Google Mobile Ads plugin to validate the
		 * signature for purchases that are delivered via a
		 * purchaseHandlerHandler. You can find this value in your Android
		 * publisher account</summary>
		 */
		string AndroidPublicKey { get; }
	}
	
}
