// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api and .Common), with no network: every
// load succeeds at once and raises OnAdLoaded; a shown ad prints one line and is watched to the end.
using System;
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    /// <summary>What every ad format shares: its events, its load, and showing only what is loaded.</summary>
    public abstract class AdClient
    {
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        protected bool loaded;

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        protected bool Shown(string format)
        {
            if (loaded) Engine.Print("AdMob: " + format + " shown");
            return loaded;
        }

        protected void Closed() { OnAdClosed?.Invoke(this, EventArgs.Empty); }

        public void Destroy() { loaded = false; }
    }
}

namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    public static class MobileAds { public static void Initialize(string appId) { } }

    public class AdRequest
    {
        public class Builder { public AdRequest Build() { return new AdRequest(); } }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize(0, 0);
        public AdSize(int width, int height) { }
    }

    public enum AdPosition { Top }

    public class AdFailedToLoadEventArgs : EventArgs { public string Message; }

    public class Reward : EventArgs
    {
        public string Type;
        public double Amount;
    }

    public class BannerView : AdClient
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
        public void Show() { Shown("banner"); }
    }

    public class InterstitialAd : AdClient
    {
        public InterstitialAd(string adUnitId) { }
        public void Show() { if (Shown("interstitial")) Closed(); }
    }

    public class NativeExpressAdView : AdClient
    {
        public NativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position) { }
    }

    public class RewardBasedVideoAd : AdClient
    {
        internal static RewardBasedVideoAd instance;
        public static RewardBasedVideoAd Instance { get { return instance ?? (instance = new RewardBasedVideoAd()); } }

        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId) { LoadAd(request); }

        public bool IsLoaded() { return loaded; }

        /// <summary>Watched to the end: rewarded, then closed, and not loaded again until the next LoadAd.</summary>
        public void Show()
        {
            if (!Shown("rewarded video")) return;
            loaded = false;
            OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
            Closed();
        }
    }
}
