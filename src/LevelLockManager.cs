/*
 * Drives a level-select screen for nine lockable levels after the first. Awake reads nine unlock
 * flags from PlayerPrefs, and Start copies them into levelLocks in the same order as buttons.
 * lockUnlock then disables each locked level's button and counts the unlocked ones. That count
 * decides which flag a finished Unity Ads rewarded video sets; the scene then reloads, and Awake
 * reads the new flag. The public methods are UI handlers: starting a level through the static
 * PlayerPositionManager.currentLevel and the loading scene, leaving the screen, showing ads, and
 * scrolling.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class LevelLockManager : MonoBehaviour
{

    /// <summary>
    /// Unlock flags for levels two to ten. PlayerPrefs.GetInt returns 0 for a key that was never
    /// saved, so on a fresh install every level here reads as locked.
    /// </summary>
    int levelTwo, levelThere, levelFour, levelFive, levelSix, levelSeven, levelEight, levelNine, levelTen;
    public Scrollbar moveSlider;
    public GameObject[] buttons;
    /// <summary>
    /// Filled by lockUnlock during Start. It is the index unlockLevels receives after a rewarded
    /// video finishes.
    /// </summary>
    int howManyUnlockedlevels;

    void Awake()
    {
        levelTwo = PlayerPrefs.GetInt("levelTwo");
        levelThere = PlayerPrefs.GetInt("levelThere");
        levelFour = PlayerPrefs.GetInt("levelFour");
        levelFive = PlayerPrefs.GetInt("levelFive");
        levelSix = PlayerPrefs.GetInt("levelSix");
        levelSeven = PlayerPrefs.GetInt("levelSeven");
        levelEight = PlayerPrefs.GetInt("levelEight");
        levelNine = PlayerPrefs.GetInt("levelNine");
        levelTen = PlayerPrefs.GetInt("levelTen");
    }

    /// <summary>
    /// levelLocks[i] pairs with buttons[i]: index 0 is levelTwo and index 8 is levelTen, so buttons
    /// needs at least nine entries.
    /// </summary>
    int[] levelLocks = new int[9];
    // Use this for initialization
    void Start()
    {

        levelLocks[0] = levelTwo;
        levelLocks[1] = levelThere;
        levelLocks[2] = levelFour;
        levelLocks[3] = levelFive;
        levelLocks[4] = levelSix;
        levelLocks[5] = levelSeven;
        levelLocks[6] = levelEight;
        levelLocks[7] = levelNine;
        levelLocks[8] = levelTen;


        lockUnlock();
        if (Zalrevio.Ads)
        {
            if (!Advertisement.isInitialized)
            {
                Advertisement.Initialize(Zalrevio.Ads.UnityID);
            }
            Zalrevio.Ads.showChartboostAd();
        }
    }


    void lockUnlock()
    {
        for (var i = 0; i < levelLocks.Length; i++)
        {
            var num = levelLocks[i];
            if (num == 0)
            {
                Debug.Log("value of num is now  " + num);

                // A locked level's button stays visible but cannot be clicked.
                buttons[i].transform.GetComponent<Button>().interactable = false;
            }
            else
            {
                // For an unlocked level, the button's second child is destroyed and the level is
                // counted.
                Destroy(buttons[i].transform.GetChild(1).gameObject);
                howManyUnlockedlevels++;
            }

        }
    }
    public float moveValue = 0.01f;
    /// <summary>
    /// levelNumber is the zero-based index that PlayerPositionManager and TimeManager use to pick
    /// the level's items, spawn point and time limit.
    /// </summary>
    public void startLevel(int levelNumber)
    {
        PlayerPositionManager.currentLevel = levelNumber;
        Application.LoadLevel("loading");
    }

    public void backToMain()
    {
        Application.LoadLevel("startMenu");

    }


    public void backToShop()
    {
        // Loads the scene whose build index comes just before this one, then asks Zalrevio for its
        // back-to-main ad.
        Application.LoadLevel(Application.loadedLevel - 1);
        if (Zalrevio.Ads)
        {
            Zalrevio.Ads.ShowBackToMainAd();
        }
    }

    /// <summary>
    /// Maps an index to a flag key in the same order as levelLocks, saves the flag as 1, and
    /// reloads this scene so Awake and Start rebuild the buttons from the new value.
    /// </summary>
    void unlockLevels(int number)
    {
        switch (number)
        {
            case 0:
                PlayerPrefs.SetInt("levelTwo", 1);
                break;
            case 1:
                PlayerPrefs.SetInt("levelThere", 1);
                break;
            case 2:
                PlayerPrefs.SetInt("levelFour", 1);
                break;
            case 3:
                PlayerPrefs.SetInt("levelFive", 1);
                break;
            case 4:
                PlayerPrefs.SetInt("levelSix", 1);
                break;
            case 5:
                PlayerPrefs.SetInt("levelSeven", 1);
                break;
            case 6:
                PlayerPrefs.SetInt("levelEight", 1);
                break;
            case 7:
                PlayerPrefs.SetInt("levelNine", 1);
                break;
            case 8:
                PlayerPrefs.SetInt("levelTen", 1);
                break;

        }

        Application.LoadLevel(Application.loadedLevel);
    }


    public void ShowRewardedVideo()
    {

        // Does nothing if the Unity Ads placement is not ready, since this path has no fallback.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        Debug.Log("Reward");
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                // This unlocks the next level in order. With levelTwo, levelThere and levelFour
                // set, the count is 3 and case 3 sets levelFive. With all nine set, the count is
                // 9, no case matches, and the scene only reloads.
                unlockLevels(howManyUnlockedlevels);
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

    public void showRewaredVideoCoins()
    {
        if (Zalrevio.Ads)
        {
            Zalrevio.Ads.ShowRewardBasedVideo();
        }
    }
    public void moveLeft()
    {
        // moveLeft adds moveValue to the scrollbar and moveRight subtracts it, so each press moves
        // the value by 0.01 by default.
        moveSlider.value += moveValue;
    }

    public void moveRight()
    {
        moveSlider.value -= moveValue;
    }
}
