// Stand-in for the ad plugin's platform interstitial client: no ad network; a shown ad is printed.
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds
{
    internal class InterstitialClient : IGoogleMobileAdsInterstitialClient
    {
        private string _adUnitId;
        private bool _loaded;

        public void CreateInterstitialAd(string adUnitId)
        {
            _adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            // Ready at once here for any non-null ad unit id; the plugin loads asynchronously and
            // can fail.
            _loaded = _adUnitId != null;
        }

        public bool IsLoaded()
        {
            return _loaded;
        }

        public void ShowInterstitial()
        {
            Debug.Log("Interstitial ad shown: " + _adUnitId);
            _loaded = false;
        }

        public void DestroyInterstitial()
        {
            _adUnitId = null;
            _loaded = false;
        }

        public void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey)
        {
        }
    }
}
