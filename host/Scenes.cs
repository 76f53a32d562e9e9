/*
 * Registers six scene builders in build order, and each builder creates its scene's objects and
 * components and sets their public fields. Builders run while the engine is building, so no Awake
 * runs until the whole scene exists and every field set here is already in place. Make, Add, Row
 * and Touchable are shared helpers. They make a named object under an optional parent, an object
 * with one component, a numbered row spaced along x, and an object with a Collider.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes in build order, built from its own components with their fields wired as the
/// scene files would wire them. An empty object stands for each model, camera and UI image.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The call order is the build index: splash is index 0, which Engine.Start builds first, and
    /// gameplay is 5.
    /// </summary>
    public static void Register()
    {
        Engine.AddScene("splash", Splash);
        Engine.AddScene("startMenu", StartMenu);
        Engine.AddScene("selection", Selection);
        Engine.AddScene("levelSelection", LevelSelection);
        Engine.AddScene("loading", Loading);
        Engine.AddScene("gameplay", Gameplay);
    }

    /// <summary>
    /// Tag and parent are set before SetActive, so passing false makes the object inactive in
    /// hierarchy at once. A null parent gives a root object, which the next scene load destroys
    /// unless it is kept.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.parent = parent?.transform;
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// With no parent, the object is an active root, and its component's Awake waits until the
    /// builder returns.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null) where T : Component
    {
        return Make(name, parent).AddComponent<T>();
    }

    /// <summary>Objects named name0, name1, ... (or from the first number given), 10 apart along x from x = 10.</summary>
    static GameObject[] Row(string name, int count, GameObject parent = null, bool active = true, int first = 0)
    {
        // Names count from first and positions from x = 10: Row("level", 9, first: 2) gives level2
        // to level10 at x = 10, 20, ... 90.
        return Enumerable.Range(0, count).Select(i =>
        {
            GameObject go = Make(name + (first + i), parent, active);
            go.transform.position = new Vector3(10 * (i + 1), 0, 0);
            return go;
        }).ToArray();
    }

    static GameObject Touchable(string name, GameObject parent, string tag = "Untagged")
    {
        GameObject go = Make(name, parent, true, tag);
        // The Collider is what a touch command hands to the other object's OnTriggerEnter; without
        // one, the other object gets null.
        go.AddComponent<Collider>();
        return go;
    }

    static void AdHubAndMusic()
    {
        var ads = Add<Zalrevio>("ads");
        // These are set while the scene is still being built, before any Awake runs.
        ads.UnityID = "unity-game";
        ads.zoneId = "adcolony-zone";
        ads.placementID = "vungle-placement";
        Add<MusicManager>("music");
    }

    static void Splash()
    {
        Add<SplashManager>("splash");
        AdHubAndMusic();
    }

    static void StartMenu()
    {
        var menu = Add<NewStartMenuManager>("menu");
        menu.AnimationCam = Make("animationCam");
        menu.StartMenu = Make("startMenuPanel");
        menu.secondAnimationCam = Make("secondAnimationCam");
        menu.selectionCam = Make("selectionCam");
        menu.selectionCamPositions = Row("truckPoint", 3).Select(go => go.transform).ToArray();
        menu.selectionMenu = Make("selectionMenu");
        menu.levelSelectionMenu = Make("levelSelectionMenu");
        menu.LoadingCam = Make("loadingCam");
        Add<SocailManager>("social");
        AdHubAndMusic();
    }

    static void Selection()
    {
        var selection = Add<SelectionManager>("selection");
        selection.vehicles = Row("vehicle", 3);
        selection.descriptions = Row("description", 3);
        // The loop starts at 1, so only vehicle0 and description0 stay active.
        for (var i = 1; i < selection.vehicles.Length; i++)
        {
            selection.vehicles[i].SetActive(false);
            selection.descriptions[i].SetActive(false);
        }
        selection.levelName = "levelSelection";
    }

    static void LevelSelection()
    {
        var levels = Add<LevelLockManager>("levels");
        levels.moveSlider = Add<Scrollbar>("scrollbar");
        // Nine buttons, level2 to level10, each with a Button and two children, label then lock,
        // at child indexes 0 and 1.
        levels.buttons = Row("level", 9, first: 2);
        foreach (GameObject button in levels.buttons)
        {
            button.AddComponent<Button>();
            Make("label", button);
            Make("lock", button);
        }
    }

    static void Loading()
    {
        var loading = Add<LoadingManager>("loading");
        loading.loadingText = Add<Text>("loadingText");
        loading.loadingSlider = Add<Image>("loadingBar");
        loading.LevelName = "gameplay";
    }

    static void Gameplay()
    {
        var game = Add<GameManager>("game");
        // Both panels start inactive, and the stars are children of the complete panel, so they
        // stay inactive in hierarchy until it is shown.
        game.levelCompletePanel = Make("completePanel", active: false);
        game.stars = Row("star", 3, game.levelCompletePanel);
        game.levelFailedPanel = Make("failedPanel", active: false);

        var timer = Add<TimeManager>("timer");
        timer.mGameManager = game;
        timer.timeText = Add<Text>("timeText");
        // Ten entries, as many as the start positions and level item rows below.
        timer.mGameSim = new ZenviNia { levelTimes = new[] { 120, 150, 180, 180, 210, 210, 240, 240, 270, 300 } };
        game.mTimeManager = timer;

        var positions = Add<PlayerPositionManager>("positions");
        positions.mGameManager = game;
        positions.playerPositions = Row("start", 10);
        // Start i faces 30 * i degrees about y, so start3 faces 90 and start9 faces 270.
        for (var i = 0; i < positions.playerPositions.Length; i++) positions.playerPositions[i].transform.rotation = Quaternion.Euler(new Vector3(0, 30 * i, 0));
        // These are inactive, so nothing under a level's items wakes until that row is switched
        // on; items for the first three rows are added below.
        positions.levelItems = Row("levelItems", 10, active: false);
        positions.blockOut = Make("cover");

        // Level 1: the trailer to hitch, with the guide arrow and attach marker.
        GameObject trailer = Touchable("trailer", positions.levelItems[0], "trailer");
        trailer.AddComponent<Rigidbody>();
        GameObject arrow = Make("arrow", positions.levelItems[0]);
        GameObject attach = Make("attachMarker", positions.levelItems[0]);
        // Level 2: the ground that the logs must not fall on.
        Touchable("ground", positions.levelItems[1], "Ground");
        // Level 3: the wheat field and the cutter.
        Add<WheatManager>("wheat", positions.levelItems[2]);
        // Three stalks under the third row, each with a Collider and an ImWeat.
        for (var i = 0; i < 3; i++) Touchable("stalk" + i, positions.levelItems[2]).AddComponent<ImWeat>();
        Touchable("cutter", positions.levelItems[2], "Cutter");

        var camera = Add<RCC_Camera>("carCamera");
        camera.TPSDistance = 6;
        camera.TPSHeight = 1.5f;

        var holder = Add<TruckSwitchManager>("playerHolder");
        positions.playerHolder = holder.gameObject;
        // Three trucks under the holder, each with its own steering wheel, rigidbody, car
        // controller and hitch; every hitch shares the one arrow and attach marker of the first
        // row.
        holder.trucks = Enumerable.Range(0, 3).Select(i =>
        {
            GameObject truck = Touchable("truck" + i, holder.gameObject, "Player");
            var wheel = Add<SteeringWheelRotation>("steeringWheel", truck);
            wheel.steerWheel = wheel.transform;
            wheel.RB = truck.AddComponent<Rigidbody>();
            wheel.player = truck.AddComponent<RCC_CarControllerV3>();
            GameObject hitch = Touchable("hitch", truck);
            hitch.AddComponent<ConfigurableJoint>();
            var joint = hitch.AddComponent<jointkro>();
            joint.mGameManager = game;
            joint.rccCamera = camera.gameObject;
            var arrows = hitch.AddComponent<HideArrowManager>();
            arrows.arrow = arrow;
            arrows.attach = attach;
            return truck;
        }).ToArray();

        var logs = Add<LogManager>("logManager");
        logs.Logs = Row("logs", 10, active: false);
        // Only logs1, the second row, gets children: four logs, each with a Collider and an ImLog.
        for (var i = 0; i < 4; i++) Touchable("log" + i, logs.Logs[1]).AddComponent<ImLog>();
        logs.stars = Row("logStar", 3);

        Touchable("platform", null).AddComponent<jointManager>();

        var intro = Add<levelTAnimManager>("intro");
        intro.carCam = camera.gameObject;
        intro.tarctorPile = Make("tractorPile");
        intro.timeToEnd = 3;

        Add<SocailManager>("social");
    }
}
