// Stand-in for the ad SDK's GoogleMobileAds.Api types that src/GoogleMobileAds and the game use but
// do not hold. No ad service and no network: LoadAd marks an interstitial loaded, Show prints one line.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            Console.WriteLine("interstitial for ad unit " + adUnitId + " shown");
            loaded = false;
        }
    }
}
