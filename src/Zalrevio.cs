/*
 * Acts as one persistent ad and cash hub for the game. Awake keeps the first instance in the
 * static Ads, keeps it across scene loads, and loads PLAYER_CASH from PlayerPrefs. Start
 * initializes and preloads ads from Google Mobile Ads, Vungle, Chartboost, Unity Ads, AppLovin and
 * AdColony. Other scripts call the public Show methods through Ads, each tied to one network. A
 * completed rewarded video from AdMob or Unity Ads ends in rewardPlayerNow, which adds cash, saves
 * it, and after two seconds requests a new AdMob video and reloads the scene.
 */
using GoogleMobileAds.Api;
using System;
using UnityEngine;
using GoogleMobileAds.Common;
using UnityEngine.Advertisements;
using ChartboostSDK;
public class Zalrevio : MonoBehaviour
{

    
    /// <summary>
    /// Identifiers set in the Inspector. AppID initializes Google Mobile Ads; BannerID,
    /// InterstialID and RewaredVideoID name the AdMob units; UnityID initializes Unity Ads.
    /// </summary>
    [Header("Unity")]
    public string UnityID;
    public string BannerID;
    public string InterstialID;
    public string RewaredVideoID;
    public string AppID;



 
    /// <summary>
    /// The AdColony app and the single zone that ConfigureAds registers and Start requests an
    /// interstitial from.
    /// </summary>
    [Header("AdColony")]
    public string appID;
    public string zoneId;
    private AdColony.InterstitialAd _Ad;


    /// <summary>
    /// vungleAppID and placementID feed initVungle and ShowVungleAd, and Awake copies placementID
    /// into the static vunglePlaemendID.
    /// </summary>
    [Header("vungle")]
    public string vungleAppID;
    public string iOSAppID;
    public string androidAppID;
    public string placementID;
    public static string vunglePlaemendID;
    private bool adInited;


    private static string outputMessage = string.Empty;

    public static string OutputMessage
    {
        set { outputMessage = value; }
    }

    /// <summary>
    /// The process-wide cash balance. Awake reads it from the PLAYER_CASH key, and rewardPlayerNow
    /// and TimeManager.updatePlayerCash each save it back to that key after changing it.
    /// </summary>
    public static int PLAYER_CASH = 0;

    private BannerView bannerView;
    private InterstitialAd interstitial;
    private NativeExpressAdView nativeExpressAdView;
    private RewardBasedVideoAd rewardBasedVideo;
    private float deltaTime = 0.0f;
    /// <summary>
    /// The kept instance. Other scripts test it with if (Zalrevio.Ads), which Unity evaluates as
    /// false when it is null or destroyed.
    /// </summary>
    public static Zalrevio Ads;


    private AdColony.InterstitialAd _ad;
    private bool _configured;
    private static Action<AdColony.InterstitialAd> bc;



    [Header("Admob")]
    public bool isWithBanner = true;
    string windowsAppID = "YOUR_WINDOWS_APP_ID";
    void Awake()
    {

       
        vunglePlaemendID = placementID;
        // Any later instance is destroyed. Destroy waits until the end of the frame, so the lines
        // below still run for it.
        if (!Ads)
        {
            Ads = this;
        }
        else
        {
            Destroy(gameObject);

        }

        DontDestroyOnLoad(transform.gameObject);

        // GetInt returns 0 when the key was never saved, so a new player starts with no cash.
        PLAYER_CASH = PlayerPrefs.GetInt("PLAYER_CASH");


    }




    public void Start()
    {
       
         
            // All reward-video handlers are attached before RequestRewardBasedVideo runs below, so
            // the load result reaches HandleRewardBasedVideoLoaded or the failure handler.
            string appId = AppID;

            // Initialize the Google Mobile Ads SDK.
            MobileAds.Initialize(appId);

            // Get singleton reward based video ad reference.
            this.rewardBasedVideo = RewardBasedVideoAd.Instance;

            // Called when an ad request has successfully loaded.
            this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
            // Called when an ad request failed to load.
            this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
            // Called when an ad is shown.
            this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
            // Called when the ad starts to play.
            this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
            // Called when the user should be rewarded for watching a video.
            this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
            // Called when the ad is closed.
            this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
            // Called when the ad click caused the user to leave the application.
            this.rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;



            // isWithBanner decides whether a top smart banner is created and shown at startup.
            if (isWithBanner)
        {
            this.showBanner();
        }
        // Both AdMob formats start loading now, so ShowAdMobInterstitial and ShowRewardBasedVideo
        // can find an ad loaded later.
        this.RequestInterstitial();
        this.RequestRewardBasedVideo();
        initVungle();

        // Caches the Chartboost interstitial that showChartboostAd later shows at the same default
        // location.
        CashChartboostAd();

        //unity ads

        Advertisement.Initialize(UnityID);
        //applovin ads


        AppLovin.InitializeSdk();
        // Preloads the interstitial that ShowBackToMainAd shows.
        AppLovin.PreloadInterstitial();
        // AdColony is configured with zoneId before an interstitial is requested for that zone two
        // lines below.
        ConfigureAds();

     

        

        


        AdColony.Ads.RequestInterstitialAd(zoneId, null);

        // _ad is filled only by the request callback registered here.
        RegisterForAdsCallbacks();
    }
    /// <summary>
    /// The four public entry points each tie a game moment to one network: pause to AdColony, level
    /// complete to the AdMob interstitial, level failed to Vungle, and back to main to AppLovin.
    /// </summary>
    public void ShowGamePauseAd() {
        ShowAdcolonyAd();
    }
    public void ShowLevelCompleteAd() {
        ShowAdMobInterstitial();
    }
    public void ShowLevelFailedAd() {
        ShowVungleAd();
    }
    public void ShowBackToMainAd() {
        showApplovinAd();
    }

    void showApplovinAd()
    {
        AppLovin.ShowInterstitial();
    }

    public void showChartboostAd()
    {
        ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
    }
    void Update()
    {
        // Smooths frame time by moving 10% of the way toward each new value. For example, 0.02
        // followed by a 0.03 s frame gives 0.02 + 0.01 × 0.1 = 0.021.
        this.deltaTime += (Time.deltaTime - this.deltaTime) * 0.1f;
    }

    // Returns an ad request.
    private AdRequest CreateAdRequest()
    {
        // Every AdMob load here gets a fresh request with no targeting options.
        AdRequest request = new AdRequest.Builder()
                .Build();
        return request;
    }


    /// <summary>
    /// Destroys any earlier banner, builds a new top smart banner from BannerID, and starts loading
    /// it. Its handlers only log.
    /// </summary>
    private void RequestBanner()
    {
        string adUnitId = BannerID;


        // Clean up banner before reusing
        if (bannerView != null)
        {
            bannerView.Destroy();
        }

        // Create a smart banner at the top of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);

        // Called when an ad request has successfully loaded.
        bannerView.OnAdLoaded += this.HandleAdLoaded;
        // Called when an ad request failed to load.
        bannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        // Called when an ad is clicked.
        bannerView.OnAdOpening += this.HandleAdOpened;
        // Called when the user returned from the app after an ad click.
        bannerView.OnAdClosed += this.HandleAdClosed;
        // Called when the ad click caused the user to leave the application.
        bannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;
        bannerView.LoadAd(this.CreateAdRequest());
    }

    public void HideBanner()
    {
        // Destroys the view rather than hiding it, so the next banner must come from showBanner,
        // which builds a new one.
        bannerView.Destroy();
    }

    /// <summary>
    /// Show is called on the new view right after LoadAd starts, before any load result arrives.
    /// </summary>
    public void showBanner() {

        this.RequestBanner();
        this.bannerView.Show();
        



    }

    /// <summary>
    /// An AdMob interstitial object shows only once, so this builds and loads a new one.
    /// HandleInterstitialClosed calls it again after each showing.
    /// </summary>
    private void RequestInterstitial()
    {
        string adUnitId = InterstialID;

        // Clean up interstitial before using it
        if (interstitial != null)
        {
            interstitial.Destroy();
        }
        interstitial = new InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
        // Called when an ad is clicked.
        interstitial.OnAdOpening += this.HandleInterstitialOpened;
        // Called when the user returned from the app after an ad click.
        interstitial.OnAdClosed += this.HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;
        interstitial.LoadAd(this.CreateAdRequest());
    }
    /// <summary>
    /// Follows the same pattern as RequestBanner, for a 320 by 150 native express view at the top
    /// that uses a fixed ad unit string.
    /// </summary>
    private void RequestNativeExpressAdView()
    {
        string adUnitId = "ca-app-pub-3940256099942544/1072772517";

        // Clean up native express ad before reusing
        if (nativeExpressAdView != null)
        {
            nativeExpressAdView.Destroy();
        }
        nativeExpressAdView = new NativeExpressAdView(adUnitId, new AdSize(320, 150), AdPosition.Top);

        // Called when an ad request has successfully loaded.
        nativeExpressAdView.OnAdLoaded += this.HandleNativeExpressAdLoaded;
        // Called when an ad request failed to load.
        nativeExpressAdView.OnAdFailedToLoad += this.HandleNativeExpresseAdFailedToLoad;
        // Called when an ad is clicked.
        nativeExpressAdView.OnAdOpening += this.HandleNativeExpressAdOpened;
        // Called when the user returned from the app after an ad click.
        nativeExpressAdView.OnAdClosed += this.HandleNativeExpressAdClosed;
        // Called when the ad click caused the user to leave the application.
        nativeExpressAdView.OnAdLeavingApplication += this.HandleNativeExpressAdLeftApplication;
        nativeExpressAdView.LoadAd(this.CreateAdRequest());
    }

    /// <summary>
    /// Loads into the SDK's shared reward-video object. rewardPlayerNow also calls this by name
    /// through Invoke, so the method name must stay as it is.
    /// </summary>
    private void RequestRewardBasedVideo()
    {
        string adUnitId = RewaredVideoID;

        this.rewardBasedVideo.LoadAd(this.CreateAdRequest(), adUnitId);
    }

    public void ShowAdMobInterstitial() {

        this.interstitial.Show();
        

    }
    /// <summary>
    /// If no AdMob video is loaded, falls back to the Unity Ads rewardedVideo placement and asks
    /// AdMob for a new one for the next call. If neither is ready, nothing is shown.
    /// </summary>
    public void ShowRewardBasedVideo()
    {
        if (this.rewardBasedVideo.IsLoaded())
        {
            this.rewardBasedVideo.Show();
        }
        else
        {
            MonoBehaviour.print("Reward based video ad is not ready yet");
            ShowUnityRewardedVideo();
           this.RequestRewardBasedVideo();
        }
    }

    /// <summary>
    /// unity reward video 
    /// </summary>
    void ShowUnityRewardedVideo() {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    /// <summary>
    /// Only a finished Unity Ads video pays out; skipped or failed ones are only logged.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {

        Debug.Log("Reward");
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                rewardPlayerNow();
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }


    #region Banner callback handlers

    /// <summary>
    /// The banner handlers only log and change no state.
    /// </summary>
    public void HandleAdLoaded(object sender, EventArgs args)
    {




        
       

        print("HandleAdLoaded event received");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
       
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }

    #endregion

    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        print("HandleInterstitialLoaded event received");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        print("HandleInterstitialClosed event received");
        // Keeps a fresh interstitial loading for the next level-complete ad.
        RequestInterstitial();
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }

    #endregion

    #region NativeExpress ad callback handlers

    public void HandleNativeExpressAdLoaded(object sender, EventArgs args)
    {
        print("HandleNativeExpressAdAdLoaded event received");
    }

    public void HandleNativeExpresseAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print(
            "HandleNativeExpressAdFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleNativeExpressAdOpened(object sender, EventArgs args)
    {
        print("HandleNativeExpressAdAdOpened event received");
    }

    public void HandleNativeExpressAdClosed(object sender, EventArgs args)
    {
        print("HandleNativeExpressAdAdClosed event received");
    }

    public void HandleNativeExpressAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleNativeExpressAdAdLeftApplication event received");
    }

    #endregion

    #region RewardBasedVideo callback handlers

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print(
            "HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoClosed event received");
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        // The reward's amount and type come from the AdMob unit but are only logged. The payout is
        // the fixed sum in rewardPlayerNow.
        string type = args.Type;
        double amount = args.Amount;
        print(
            "HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);
        rewardPlayerNow();
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
    }

    #endregion


    #region vungle




    /// <summary>
    /// Unity calls this with true when the app pauses and false when it resumes, and each state is
    /// passed on to Vungle.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            Vungle.onPause();
        }
        else
        {
            Vungle.onResume();
        }
    }

    /// <summary>
    /// Starts Vungle with vungleAppID and one placement, then attaches the event handlers.
    /// </summary>
    void initVungle()
    {
        DebugLog("Initializing the Vungle SDK");
        string[] placementIds = new string[] { placementID };
        Debug.Log("Vunge ad  placemntID is : " + placementIds[0]);

        Vungle.init(vungleAppID, placementIds);
        initializeEventHandlers();


    }
    /// <summary>
    /// Plays the one placement given to Vungle.init. It is reached through ShowLevelFailedAd.
    /// </summary>
    void ShowVungleAd()
    {
        Vungle.playAd(placementID);
        Debug.Log("showing Vunge ad with placemntID : " + placementID);
    }

    /// <summary>
    /// Inside these lambdas, placementID is the event's parameter, which hides the field of the
    /// same name. The handlers only log, except the initialize handler, which also sets adInited.
    /// </summary>
    private void initializeEventHandlers()
    {
        // Handle when an ad starts.
        Vungle.onAdStartedEvent += (placementID) =>
        {
           

            DebugLog("Ad " + placementID + " is starting!  Pause your game  animation or sound here.");
        };

        Vungle.onAdFinishedEvent += (placementID, args) =>
        {
            DebugLog(
                "Ad finished - placementID " + placementID + ", was call to action clicked:" + args.WasCallToActionClicked + ", is completed view:" + args.IsCompletedView);
        };

        // Ad playablility updated
        Vungle.adPlayableEvent += (placementID, adPlayable) =>
        {
            DebugLog("Ad's playable state has been changed! placementID " + placementID + ". Now: " + adPlayable);
        };

        // SDK logging
        Vungle.onLogEvent += (log) => { DebugLog("Log: " + log); };

        // SDK is initialized
        Vungle.onInitializeEvent += () =>
        {
            adInited = true;
            DebugLog("SDK initialized");
        };
    }
    private void DebugLog(string message)
    {
        // DateTime.Today holds only the date, so the time part of each line reads as midnight.
        Debug.Log("vungle  " + DateTime.Today + ": " + message);
    }





    #endregion

    #region adcolony


    /// <summary>
    /// Stores each AdColony interstitial as it arrives. When one expires, a new one is requested
    /// for the same zone, and its arrival replaces _ad through the first callback.
    /// </summary>
    void RegisterForAdsCallbacks()
    {
        // Ad Available Callback
        AdColony.Ads.OnRequestInterstitial +=
            delegate (AdColony.InterstitialAd ad)
            {
                _ad = ad;
            };

        // Ad Expiry Callback
        AdColony.Ads.OnExpiring +=
            delegate (AdColony.InterstitialAd ad)
            {
                AdColony.Ads.RequestInterstitialAd(ad.ZoneId, null);
            };
    }

    void ConfigureAds()
    {
        AdColony.AppOptions options = new AdColony.AppOptions();
        options.UserId = "foo";
        options.AdOrientation = AdColony.AdOrientationType.AdColonyOrientationAll;
        // Allows every orientation and registers only zoneId, which matches the zone that Start
        // requests.
        AdColony.Ads.Configure(appID, options, new string[] { zoneId });
    }
    void ShowAdcolonyAd()
    {
        // Shows whatever ad the request callback last stored in _ad.
        AdColony.Ads.ShowAd(_ad);
    }

    #endregion

    #region chartboost

    void CashChartboostAd()
    {
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
        Debug.Log("Cashing ChartBost Ad now");
    }

    /// <summary>
    /// Pays 5000 per completed rewarded video, so a balance of 1200 becomes 6200 and is saved at
    /// once under PLAYER_CASH. Both follow-ups are invoked by name after 2 seconds. They still run
    /// across scene loads because this object is kept.
    /// </summary>
    public void rewardPlayerNow() {


        PLAYER_CASH += 5000;

        PlayerPrefs.SetInt("PLAYER_CASH", PLAYER_CASH);

        Invoke("RequestRewardBasedVideo", 2f);

        Invoke("reloadCurrentlevel", 2f);

    }


    void reloadCurrentlevel() {

        // loadedLevel is read when the Invoke fires, so this reloads whatever scene is active at
        // that moment.
        Application.LoadLevel(Application.loadedLevel);
    }
    #endregion
}
