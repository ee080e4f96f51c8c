using UnityEngine;
namespace GoogleMobileAds.Api
{
	// The IInAppPurchaseResult interface is implemented by the plugin.
	public interface IInAppPurchaseResult
	{
		/**
		 * <summary>This must be called once and only once by the IAB handler after
		 * the app has completed the purchase effect. It is an error to call
		 * apis on the result after it has been finished (threading makes it
		 * unlikely to catch that error, and results are undefined at this
		 * time.</summary>
		 */
		void FinishPurchase();
		
		// Returns the product ID that was purchased through the IAB plugin.
		string ProductId { get; }
	}
	
}
