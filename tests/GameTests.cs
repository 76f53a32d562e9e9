/*
 * Runs the game end to end on a test host. Each scene test resets the engine, seeds the static
 * level and truck selections, loads a named scene, drives it with text commands (wait, click, hit,
 * touch, axis), and then checks active objects, the loaded scene index, static counters,
 * PlayerPrefs and lines in the engine log. Static state such as the current level, the selected
 * truck, the log and stalk counters and the ad hub carries across scene loads within one test.
 * This is why tests run one at a time. The last tests build small objects directly to check
 * camera, steering and minimap rules.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each thing the game does, on the host's scenes and driven by its commands, then the
/// rules that these rest on.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Registers the host's scenes once, before any test starts a scene.
    /// </summary>
    static GameTests() { Scenes.Register(); }

    /// <summary>
    /// Every scene test comes through here or through StartWithHub, so each begins from a reset
    /// engine with level and truck set to the given values.
    /// </summary>
    static void Start(string scene, int level = 0, Action before = null)
    {
        Engine.Reset();
        // The statics and the before action are applied after the reset but before the scene
        // starts, so values like saved PlayerPrefs are in place when the scene loads.
        PlayerPositionManager.currentLevel = level;
        TruckSwitchManager.SELECTED_TRUCK = 0;
        before?.Invoke();
        Engine.Start(scene);
    }

    /// <summary>The splash with its ad hub, then the scene, as the game reaches it.</summary>
    static void StartWithHub(string scene, int level = 0, Action before = null)
    {
        // Only a run that passes through the splash has the ad hub; scenes started directly do not
        // have one. The gameplay test that shows a reward video without it logs the not-found
        // message.
        Start("splash", level, before);
        Do("wait 0.02");
        // The 0.02 s wait lets the splash start; the 0.04 s wait after switching lets the target
        // scene finish loading.
        Application.LoadLevel(scene);
        Do("wait 0.04");
    }

    /// <summary>
    /// Commands run in order, and a wait advances simulated time.
    /// </summary>
    static void Do(params string[] lines) { foreach (string line in lines) Commands.Run(line); }
    static GameObject Obj(string name) { return Engine.Find(name); }
    static bool Active(string name) { return Engine.Find(name).activeInHierarchy; }
    /// <summary>
    /// Counts log lines that contain the text, so one substring can match several messages. For
    /// example, "PlayerPrefs level" counts every saved level unlock.
    /// </summary>
    static int Printed(string text) { return Engine.Log.Count(line => line.Contains(text)); }
    /// <summary>
    /// A level is open when its level-select button is interactable.
    /// </summary>
    static bool Open(int level) { return Obj("level" + level).GetComponent<Button>().interactable; }

    static void AssertShown(string name, int count, int shown)
    {
        // Checks that exactly the first shown objects of name0 to name(count-1) are active. For
        // count 3 and shown 2, star0 and star1 are on and star2 is off.
        for (var i = 0; i < count; i++) Assert.Equal(i < shown, Active(name + i));
    }

    [Fact]
    public void SplashLoadsTheStartMenuAfterFourSeconds()
    {
        Start("splash");
        // Checks the boundary: scene index 0 still holds at 3.98 s, and index 1 is loaded at 4.00
        // s.
        Do("wait 3.98");
        Assert.Equal(0, Application.loadedLevel);
        Do("wait 0.02");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void StartMenuGoesFromTheIntroThroughTheTrucksToTheLoadingScreen()
    {
        Start("startMenu");
        // The intro camera holds the menu hidden for 3 s.
        Do("wait 2.98");
        Assert.True(Active("animationCam") && !Active("startMenuPanel"));
        Do("wait 0.02");
        Assert.True(Active("startMenuPanel"));
        Do("click menu play");
        Assert.True(Active("secondAnimationCam") && !Active("animationCam") && !Active("startMenuPanel"));
        Do("wait 3");
        Assert.True(Active("selectionCam") && Active("selectionMenu") && !Active("secondAnimationCam"));
        // Starting from truck 0, the previous button wraps to 2 and next wraps back to 0, then
        // goes to 1. The selection camera jumps to the matching truckPoint each time.
        foreach (var (click, truck) in new[] { ("prevoiusTractor", 2), ("nextTractor", 0), ("nextTractor", 1) })
        {
            Do("click menu " + click);
            Assert.Equal(truck, TruckSwitchManager.SELECTED_TRUCK);
            Assert.Equal(Obj("truckPoint" + truck).transform.position, Obj("selectionCam").transform.position);
        }
        // Opening the link is expected to write exactly one log line.
        Do("click menu showLoading", "click menu openThisLink https://example.com/more");
        Assert.True(Active("levelSelectionMenu") && !Active("selectionMenu"));
        Assert.Equal(1, Printed("Open URL: https://example.com/more"));
        // The selected level is stored at once. The loading camera then shows until the gameplay
        // scene (index 4) loads at 2 s.
        Do("click menu selectLevel 4", "wait 1.98");
        Assert.Equal(4, PlayerPositionManager.currentLevel);
        Assert.True(Active("loadingCam") && !Active("selectionCam"));
        Do("wait 0.02");
        Assert.Equal(4, Application.loadedLevel);

        // Restarts so that exiting is checked from a fresh menu.
        Start("startMenu");
        Do("click menu exitGame");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void LevelSelectOpensTheSavedLevelsAndStartsOne()
    {
        // Saving "levelTwo" opens level 2 and leaves 3 locked. The locked button carries one more
        // child than the open one.
        Start("levelSelection", before: () => PlayerPrefs.SetInt("levelTwo", 1));
        Do("wait 0.02");
        Assert.True(Open(2) && !Open(3));
        Assert.Equal(1, Obj("level2").transform.childCount);
        Assert.Equal(2, Obj("level3").transform.childCount);
        Scrollbar scrollbar = Obj("scrollbar").GetComponent<Scrollbar>();
        // Each scroll click moves the scrollbar by 0.01, and moving right from 0.01 returns it to
        // 0.
        Do("click levels moveLeft");
        Assert.Equal(0.01f, scrollbar.value);
        Do("click levels moveRight");
        Assert.Equal(0f, scrollbar.value);
        Do("click levels startLevel 1", "wait 0.02");
        Assert.Equal(1, PlayerPositionManager.currentLevel);
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void LevelSelectRewardOpensExactlyTheNextLockedLevel()
    {
        // Two saves are seeded, so the log already holds two level lines. Calling the private
        // handler with a skipped result must add none.
        StartWithHub("levelSelection", before: () => { PlayerPrefs.SetInt("levelTwo", 1); PlayerPrefs.SetInt("levelThere", 1); });
        typeof(LevelLockManager).GetMethod("HandleShowResult", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(Obj("levels").GetComponent<LevelLockManager>(), new object[] { ShowResult.Skipped });
        Assert.Equal(2, Printed("PlayerPrefs level"));
        // A watched reward adds exactly one level save, which opens level 4 while 5 stays locked.
        Do("click levels ShowRewardedVideo", "wait 0.04");
        Assert.Equal(3, Printed("PlayerPrefs level"));
        Assert.True(Open(4) && !Open(5));
        // The coin reward sets cash to 5000 from an unset value.
        Do("click levels showRewaredVideoCoins");
        Assert.Equal(5000, PlayerPrefs.GetInt("PLAYER_CASH"));
        // Going back to the shop loads index 2 and shows one interstitial.
        Do("click levels backToShop", "wait 0.02");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(1, Printed("AppLovin: interstitial shown"));

        // Started without the hub, going back to main still loads index 1.
        Start("levelSelection");
        Do("click levels backToMain", "wait 0.02");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void VehicleSelectionWrapsBothWaysAndChoosesTheTruck()
    {
        Start("selection");
        // With three vehicles, moving left from 0 wraps to 2. Only the current index has both its
        // vehicle and its description active.
        foreach (var (click, shown) in new[] { ("moveLeft", 2), ("moveRight", 0), ("moveRight", 1) })
        {
            Do("click selection " + click);
            for (var i = 0; i < 3; i++) Assert.Equal(i == shown, Active("vehicle" + i) && Active("description" + i));
        }
        // Choosing vehicle 1 stores it as the selected truck and loads index 3.
        Do("click selection vehiclesSelection 1", "wait 0.02");
        Assert.Equal(1, TruckSwitchManager.SELECTED_TRUCK);
        Assert.Equal(3, Application.loadedLevel);

        Start("selection");
        Do("click selection backToMain", "wait 0.02");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void MenuHelpers()
    {
        Start("startMenu");
        // The menu is expected to restore a zeroed time scale to 1 within one frame.
        Time.timeScale = 0;
        Do("wait 0.02");
        Assert.Equal(1f, Time.timeScale);
        // Reading the user name saves it once. The reward video raises the hub's cash from 0 to
        // 5000.
        Do("click social getUserName", "click social openThisLink https://example.com", "click social showRewardVideo");
        Assert.Equal(1, Printed("PlayerPrefs playerName = "));
        Assert.Equal(1, Printed("Open URL: https://example.com"));
        Assert.Equal(5000, Zalrevio.PLAYER_CASH);
        // The gotoLevel load to index 2 lands only on the following wait, after quitGame has set
        // the quit flag. The flag is cleared before that wait.
        Do("click social gotoLevel selection", "click social quitGame");
        Assert.True(Engine.quit);
        Engine.quit = false;
        Do("wait 0.02");
        Assert.Equal(2, Application.loadedLevel);

        Start("gameplay");
        Do("click social showRewardVideo");
        Assert.Equal(1, Printed("Zalrevio Ads Instence not found"));
    }

    [Fact]
    public void LoadingScreenFollowsTheLoadAndActivatesTheLevel()
    {
        Start("loading");
        Text text = Obj("loadingText").GetComponent<Text>();
        Image bar = Obj("loadingBar").GetComponent<Image>();
        Do("wait 0.02");
        Assert.Equal(0.9f, bar.fillAmount);
        Assert.Equal("Almost Ready", text.text);
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void OneMusicAndOneAdHubLastThroughTheMenusAndTheMusicStopsAtTheLoadingScreen()
    {
        Start("splash");
        Do("wait 0.02");
        // The music and the hub are captured after the splash's first frame and must be the same
        // single instances after the start menu has loaded.
        MusicManager music = MusicManager.instance;
        Zalrevio hub = Zalrevio.Ads;
        Do("wait 4");
        Assert.Same(music, UnityEngine.Object.FindObjectsOfType<MusicManager>().Single());
        Assert.Same(hub, UnityEngine.Object.FindObjectsOfType<Zalrevio>().Single());
        Assert.Equal(1, Printed("AdMob: banner shown"));
        Do("click social gotoLevel levelSelection", "wait 0.02");
        // A destroyed Unity object converts to false, so the music survives level select but is
        // gone once a level's loading screen starts.
        Assert.True(music);
        Do("click levels startLevel 0", "wait 0.04");
        Assert.False(MusicManager.instance);
    }

    [Fact]
    public void TheChosenTruckStandsAtTheLevelsStart()
    {
        Start("selection");
        // The 0.06 s wait covers the loading screen and the gameplay load. Only the chosen truck
        // and level 1's items are left.
        Do("click selection vehiclesSelection 2", "wait 0.02", "click levels startLevel 1", "wait 0.06");
        Assert.Null(Obj("truck0") ?? Obj("truck1") ?? Obj("levelItems0") ?? Obj("levelItems2"));
        Assert.True(Active("levelItems1") && Active("cover"));
        // The chosen truck becomes the first child of playerHolder, and the cover stays up until
        // the truck is moved to start1 within 0.2 s.
        Assert.Same(Obj("truck2").transform, Obj("playerHolder").transform.GetChild(0));
        Do("wait 0.2");
        Assert.Equal(Obj("start1").transform.position, Obj("truck2").transform.position);
        Assert.Equal(Obj("start1").transform.rotation, Obj("truck2").transform.rotation);
        Assert.False(Active("cover"));

        // The component is added while its object is inactive, so isTesting, num and blockOut are
        // set before it wakes. Activating it then sets the current level to num.
        var tested = new GameObject("tested");
        tested.SetActive(false);
        var positions = tested.AddComponent<PlayerPositionManager>();
        positions.isTesting = true;
        positions.num = 3;
        positions.blockOut = new GameObject("testCover");
        tested.SetActive(true);
        Assert.Equal(3, PlayerPositionManager.currentLevel);
    }

    [Fact]
    public void TimerCountsDownAndTimeUpFailsTheLevelOnce()
    {
        StartWithHub("gameplay");
        Text text = Obj("timeText").GetComponent<Text>();
        // Starting from two minutes, 1.5 s in shows 118.5 s left as "00:01:58".
        Do("wait 1.5");
        Assert.Equal("00:01:58", text.text);
        // At 120.5 s the timer shows "Time's UP" and fails the level. The failed panel shows with
        // one video ad.
        Do("wait 119");
        Assert.Equal("Time's UP", text.text);
        Assert.True(Active("failedPanel"));
        Assert.Equal(1, Printed("Vungle: ad shown"));
        // Cash starts unset, so updating by 250 leaves exactly 250.
        Do("click timer updatePlayerCash 250");
        Assert.Equal(250, PlayerPrefs.GetInt("PLAYER_CASH"));
    }

    [Fact]
    public void StarsGoByTimeLeft()
    {
        Start("gameplay");
        TimeManager timer = Obj("timer").GetComponent<TimeManager>();
        // Stars depend on the remaining time. More than 60 s gives 3, exactly 60 gives 2, and 20
        // gives 1, so the 60 s boundary falls to the lower count.
        foreach (var (left, stars) in new[] { (61f, 3), (60f, 2), (20f, 1) })
        {
            TimeManager.maxTime = left;
            Assert.Equal(stars, timer.givingStars());
        }
    }

    [Fact]
    public void LogsAppearAndALogOnTheGroundIsCountedOffOnceAndRemovedAndAReplayCountsItsOwnLogs()
    {
        // Level 1's logs stay hidden until about 1 s in, and then four are counted.
        Start("gameplay", 1);
        Do("wait 0.98");
        Assert.False(Active("logs1"));
        Do("wait 0.04");
        Assert.Equal(4, LogManager.totalLogs);
        // The same log hitting the ground twice is counted off only once. It is removed 1 s later,
        // still present at 0.98 s.
        Do("hit log0 ground", "hit log0 ground");
        Assert.Equal(3, LogManager.totalLogs);
        Do("wait 0.98");
        Assert.NotNull(Obj("log0"));
        Do("wait 0.02");
        Assert.Null(Obj("log0"));
        // Reloading gameplay counts the new scene's four logs rather than keeping 3.
        Do("click social gotoLevel gameplay", "wait 1.04");
        Assert.Equal(4, LogManager.totalLogs);
    }

    [Fact]
    public void LostLogsTakeStarsAndLosingEveryLogFailsTheLevel()
    {
        Start("gameplay", 1);
        Do("wait 1.04");
        // Losing the first and second logs leaves 2 stars and the third leaves 1. The fourth
        // leaves none and fails the level.
        foreach (var (log, stars) in new[] { (0, 2), (1, 2), (2, 1) })
        {
            Do("hit log" + log + " ground");
            AssertShown("logStar", 3, stars);
        }
        Assert.False(Active("failedPanel"));
        Do("hit log3 ground");
        AssertShown("logStar", 3, 0);
        Assert.True(Active("failedPanel"));
    }

    [Fact]
    public void CuttingTheLastStalkCompletesTheLevelAndAReplayCountsItsOwnStalks()
    {
        // Level 2 starts with three stalks. A cutter touch removes a stalk and lowers the counter.
        Start("gameplay", 2);
        Do("wait 0.02");
        Assert.Equal(3, WheatManager.WHEAT_COUNTER);
        Do("touch stalk0 cutter", "wait 0.02");
        Assert.Equal(2, WheatManager.WHEAT_COUNTER);
        Assert.Null(Obj("stalk0"));
        // A replay recounts three stalks, and only the third cut completes the level.
        Do("click social gotoLevel gameplay", "wait 0.04");
        Assert.Equal(3, WheatManager.WHEAT_COUNTER);
        Do("touch stalk0 cutter", "touch stalk1 cutter");
        Assert.False(Active("completePanel"));
        Do("touch stalk2 cutter");
        Assert.True(Active("completePanel"));
    }

    [Fact]
    public void HitchingTheTrailerCompletesTheFirstLevel()
    {
        Start("gameplay");
        // After the hitch touches the trailer, the trailer becomes the hitch's parent and its
        // joint's connected body. The camera moves to distance 10 and height 2, and the guide
        // arrow and marker are removed.
        Do("wait 0.3", "touch hitch trailer", "wait 0.02");
        GameObject hitch = Obj("hitch"), trailer = Obj("trailer");
        Assert.Same(trailer.transform, hitch.transform.parent);
        Assert.Same(trailer.GetComponent<Rigidbody>(), hitch.GetComponent<ConfigurableJoint>().connectedBody);
        RCC_Camera camera = Obj("carCamera").GetComponent<RCC_Camera>();
        Assert.Equal((10f, 2f), (camera.TPSDistance, camera.TPSHeight));
        Assert.Null(Obj("arrow") ?? Obj("attachMarker"));
        // The complete panel appears 2 s after hitching, not at 1.96 s.
        Do("wait 1.96");
        Assert.False(Active("completePanel"));
        Do("wait 0.02");
        Assert.True(Active("completePanel"));
        Do("touch platform truck0");
        Assert.Same(Obj("platform").transform, Obj("truck0").transform.parent);

        // The level is switched to 1 after the scene starts. The same hitch then completes
        // nothing, so hitching ends only level 0.
        Start("gameplay");
        Do("wait 0.3");
        PlayerPositionManager.currentLevel = 1;
        Do("touch hitch trailer", "wait 2");
        Assert.False(Active("completePanel"));
    }

    [Fact]
    public void LevelEndsStopTheTimerAndShowTheirPanelStarsAndAds()
    {
        StartWithHub("gameplay");
        // Completing freezes the timer below 120 s. About 119 s remain, which is over 60, so all
        // three stars show and level two is saved with one interstitial.
        Do("wait 1", "click game levelComplete");
        float left = TimeManager.maxTime;
        Do("wait 1");
        Assert.True(left < 120 && left == TimeManager.maxTime);
        Assert.True(Active("completePanel"));
        AssertShown("star", 3, 3);
        Assert.Equal(1, PlayerPrefs.GetInt("levelTwo"));
        Assert.Equal(1, Printed("AdMob: interstitial shown"));
        // Failing afterwards still shows its panel and one video ad.
        Do("click game levelFailed");
        Assert.True(Active("failedPanel"));
        Assert.Equal(1, Printed("Vungle: ad shown"));
    }

    [Fact]
    public void EachLevelOpensTheNextOnTheLevelSelectAndTheTenthOpensNone()
    {
        Start("gameplay");
        // With 50 s left each completion gives 2 stars. Completing levels 0 to 9 writes nine
        // unlocks because the tenth level opens none.
        TimeManager.maxTime = 50;
        GameManager game = Obj("game").GetComponent<GameManager>();
        for (var level = 0; level < 10; level++)
        {
            PlayerPositionManager.currentLevel = level;
            game.levelComplete();
        }
        AssertShown("star", 3, 2);
        Assert.Equal(9, Printed("PlayerPrefs level"));
        Do("click social gotoLevel levelSelection", "wait 0.02");
        // The range 2 to 10 covers every level the nine unlocks opened.
        Assert.All(Enumerable.Range(2, 9), level => Assert.True(Open(level)));
    }

    [Fact]
    public void IntroHidesTheCarCameraAndTractorsUntilItEnds()
    {
        Start("gameplay");
        // The intro hides the car camera and the tractors for 3 s.
        Do("wait 2.98");
        Assert.True(!Active("carCamera") && !Active("tractorPile") && Active("intro"));
        Do("wait 0.02");
        Assert.True(Active("carCamera") && Active("tractorPile") && !Active("intro"));
    }

    [Fact]
    public void SteeringWheelTurnsWithTheSteerInputFurtherAtLowSpeed()
    {
        // Restarts gameplay with the truck at the given speed and holds full right steer for 1 s.
        // The wheel's local y equals sin(angle/2) with the angle in degrees, which is the y part
        // of a quaternion turned about the y axis.
        float Turn(float speed)
        {
            Start("gameplay");
            Obj("truck0").GetComponent<Rigidbody>().velocity = new Vector3(speed, 0, 0);
            Do("axis Horizontal 1", "wait 1");
            var wheel = Obj("steeringWheel").GetComponent<SteeringWheelRotation>();
            Assert.Equal(Math.Sin(wheel.steerWheelAngle * Math.PI / 360), wheel.transform.localRotation.y, 3);
            return wheel.steerWheelAngle;
        }
        float slow = Turn(0), fast = Turn(50);
        // At rest the wheel turns past 100 degrees, and at speed 50 it turns less than half as
        // far.
        Assert.True(slow > 100 && fast < slow / 2);
    }

    [Fact]
    public void CameraControlUsesTheMouseAxisOrElseTheHeldKey()
    {
        Engine.Reset();
        var key = new CameraControl(TargetEnum.Distance, KeyCode.Space, 2f);
        // With no key held and no axis, the value is 0.
        Assert.Equal(0f, key.Value);
        Engine.SetKey(KeyCode.Space, true);
        // Holding the key with factor 2 gives 0.04.
        Assert.Equal(0.04, key.Value, 5);
        Engine.SetAxis("Mouse X", 0.5f);
        // When a mouse axis is given, it takes over from the key: X at 0.5 with factor 1 gives 1.
        Assert.Equal(1, new CameraControl(TargetEnum.Distance, KeyCode.Space, MouseCodeEnum.X, 1f).Value, 5);
        Engine.SetAxis("Mouse ScrollWheel", 0.1f);
        // The scroll wheel is reversed: 0.1 gives -0.2.
        Assert.Equal(-0.2, new CameraControl(TargetEnum.Distance, MouseCodeEnum.ScrollWheel, 1f).Value, 5);
    }

    [Fact]
    public void MinimapRadiusIsTheNearerEdgeAndTheArrowTurnsInTheWorld()
    {
        Engine.Reset();
        var map = new GameObject("map", typeof(RectTransform), typeof(InnerMap), typeof(MapArrow), typeof(MarkerGroup));
        var rect = (RectTransform)map.transform;
        // The radius is half the shorter side. A 200 by 100 map gives 50, and an 80 by 100 map
        // gives 40.
        foreach (var (width, height, radius) in new[] { (200f, 100f, 50f), (80f, 100f, 40f) })
        {
            rect.sizeDelta = new Vector2(width, height);
            Assert.Equal(radius, map.GetComponent<InnerMap>().getMapRadius());
        }
        Quaternion turn = Quaternion.Euler(new Vector3(0, 0, 45));
        // The arrow's rotation is applied to the map's own RectTransform. The marker group and the
        // inner map share that transform.
        map.GetComponent<MapArrow>().rotate(turn);
        Assert.Equal(turn, rect.rotation);
        Assert.Same(rect, map.GetComponent<MarkerGroup>().MarkerGroupRect);
        Assert.Same(rect, map.GetComponent<InnerMap>().InnerMapRect);
    }

    [Fact]
    public void AdHubShowsEachNetworksAdsAndPaysForWatchedVideos()
    {
        // Cash seeded before the start is read by the hub as 300.
        Start("splash", before: () => PlayerPrefs.SetInt("PLAYER_CASH", 300));
        Assert.Equal(300, Zalrevio.PLAYER_CASH);
        Do("wait 0.04");
        Zalrevio hub = Zalrevio.Ads;
        hub.ShowGamePauseAd();
        hub.ShowLevelCompleteAd();
        hub.ShowLevelFailedAd();
        hub.ShowBackToMainAd();
        // Each show call is expected to log its ad exactly once.
        foreach (string shown in new[] { "AdMob: banner", "AdColony: interstitial shown in zone adcolony-zone", "AdMob: interstitial", "Vungle: ad shown", "AppLovin" })
            Assert.Equal(1, Printed(shown));
        // The first reward adds 5000 through one ad source. The second uses another source and
        // adds 5000 more, giving 10300.
        hub.ShowRewardBasedVideo();
        Assert.Equal(5300, PlayerPrefs.GetInt("PLAYER_CASH"));
        Assert.Equal(1, Printed("AdMob: rewarded video shown"));
        hub.ShowRewardBasedVideo();
        Assert.Equal(1, Printed("Unity Ads: rewardedVideo shown"));
        Assert.Equal(10300, PlayerPrefs.GetInt("PLAYER_CASH"));
        // A second splash load is logged only after 2 s of waiting, not at 1.98 s.
        Do("wait 1.98");
        Assert.Equal(1, Printed("Scene loaded: splash"));
        Do("wait 0.02");
        Assert.Equal(2, Printed("Scene loaded: splash"));
    }
}
