// Stand-in for the native Google Mobile Ads SDK: one client for a banner or an interstitial.
// It shows nothing on a screen: it prints what it shows and hides, keeps the banners on show in
// Showing, and reports to the IAdListener it is given. An interstitial has no video to play, so
// it closes as soon as it opens, and must then be loaded again.
namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;
    using GoogleMobileAds.Api;
    using UnityEngine;

    public class AdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        public static readonly List<string> Showing = new List<string>();

        private readonly IAdListener listener;
        private string adUnitId;
        private bool loaded;

        internal AdClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            if (listener != null)
                listener.FireAdLoaded();
        }

        public void ShowBannerView()
        {
            if (loaded && !Showing.Contains(adUnitId))
            {
                Showing.Add(adUnitId);
                Debug.Log("[ad] " + adUnitId + " shown");
            }
        }

        public void HideBannerView()
        {
            if (Showing.Remove(adUnitId))
                Debug.Log("[ad] " + adUnitId + " hidden");
        }

        public void DestroyBannerView()
        {
            HideBannerView();
            loaded = false;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowInterstitial()
        {
            if (!loaded)
                return;
            loaded = false;
            Debug.Log("[ad] " + adUnitId + " shown and closed");
            if (listener != null)
            {
                listener.FireAdOpened();
                listener.FireAdClosing();
                listener.FireAdClosed();
            }
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }
    }
}
