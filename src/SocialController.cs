using Assets.Scripts.Core.InternalControllers;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The interstitial shown after a loss while the no-ads item is not bought, and the video ad that pays
/// for a continue.
/// </summary>
public class SocialController : MonoBehaviour
{
    public static SocialController Initiates;

    public string InterstitialAdUnitId;

    private IGoogleMobileAdsInterstitialClient _interstitial;

    public void Awake()
    {
        if (Initiates == null) Initiates = this;
        else if (Initiates != this) Destroy(this);

        _interstitial = new InterstitialClient();
        _interstitial.CreateInterstitialAd(InterstitialAdUnitId);
        _interstitial.LoadAd(new AdRequest());
    }

    public void ShowIntersitial()
    {
        // GetNoAdsItem stays true until the no-ads item is bought.
        if (!PrefabController.GetNoAdsItem()) return;
        if (_interstitial.IsLoaded()) _interstitial.ShowInterstitial();
        _interstitial.LoadAd(new AdRequest());
    }

    /// <summary>
    /// True when a video was shown.
    /// </summary>
    public bool ShowUnity3DAds()
    {
        if (!Advertisement.IsReady()) return false;
        Advertisement.Show();
        return true;
    }
}
