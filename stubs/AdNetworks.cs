// Stand-ins for the Chartboost, AdColony, Vungle and AppLovin SDKs, with no network: every request
// succeeds, a shown ad prints one line and is watched to the end. AdColony's request and Vungle's
// init answer on the next frame, as the SDKs answer from the network.
using System;
using UnityEngine;

namespace ChartboostSDK
{
    public enum CBLocation { Default }

    public static class Chartboost
    {
        public static void cacheInterstitial(CBLocation location) { }
        public static void showInterstitial(CBLocation location) { Engine.Print("Chartboost: interstitial shown at " + location); }
    }
}

namespace AdColony
{
    public enum AdOrientationType { AdColonyOrientationAll }

    public class AppOptions
    {
        public string UserId;
        public AdOrientationType AdOrientation;
    }

    public class InterstitialAd { public string ZoneId; }

    public static class Ads
    {
        public static event Action<InterstitialAd> OnRequestInterstitial, OnExpiring;

        /// <summary>
        /// Ignores its app id, options and zone list, where the AdColony SDK configures itself from
        /// them.
        /// </summary>
        public static void Configure(string appId, AppOptions options, string[] zoneIds) { }

        public static void RequestInterstitialAd(string zoneId, object adOptions)
        {
            Engine.Later(() => OnRequestInterstitial?.Invoke(new InterstitialAd { ZoneId = zoneId }));
        }

        public static void ShowAd(InterstitialAd ad)
        {
            Engine.Print(ad == null ? "AdColony: no interstitial loaded" : "AdColony: interstitial shown in zone " + ad.ZoneId);
        }
    }
}

public class AdFinishedEventArgs : EventArgs
{
    public bool WasCallToActionClicked, IsCompletedView;
}

public static class Vungle
{
    public static event Action<string> onAdStartedEvent, onLogEvent;
    public static event Action<string, AdFinishedEventArgs> onAdFinishedEvent;
    public static event Action<string, bool> adPlayableEvent;
    public static event Action onInitializeEvent;

    public static void init(string appId, string[] placementIds)
    {
        Engine.Later(() =>
        {
            onInitializeEvent?.Invoke();
            foreach (string placementId in placementIds) adPlayableEvent?.Invoke(placementId, true);
        });
    }

    public static void playAd(string placementId)
    {
        Engine.Print("Vungle: ad shown for " + placementId);
        onAdStartedEvent?.Invoke(placementId);
        onAdFinishedEvent?.Invoke(placementId, new AdFinishedEventArgs { IsCompletedView = true });
    }

    public static void onPause() { }
    public static void onResume() { }
}

public static class AppLovin
{
    public static void InitializeSdk() { }
    public static void PreloadInterstitial() { }
    public static void ShowInterstitial() { Engine.Print("AppLovin: interstitial shown"); }
}
