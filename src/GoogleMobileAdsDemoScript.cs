using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Levels requests an interstitial at the start of stages 7, 22 and 27 and asks to show it on every
/// frame of their finishing fade; it is shown only while loaded, so once per finished stage.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {

    public string adUnitId;
    InterstitialAd interstitial;

    public void RequestInterstitial () {
        interstitial = new InterstitialAd(adUnitId);
        interstitial.LoadAd(new AdRequest());
    }

    public void ShowInterstitial () {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
}
