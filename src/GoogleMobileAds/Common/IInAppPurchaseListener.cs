/*
 * Internal forwarding contract for purchase events: passes a finished purchase result on and asks
 * whether a sku is valid.
 */
using UnityEngine;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal interface IInAppPurchaseListener
	    {
	        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);
	
	        bool FireIsValidPurchase(string sku);
	    }
}
