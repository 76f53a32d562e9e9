using UnityEngine;

public class GameManager : MonoBehaviour {

    public GameObject levelCompletePanel;
    public GameObject levelFailedPanel;
    public GameObject[] stars;
    public TimeManager mTimeManager;

    /// <summary>
    /// The flags LevelLockManager reads: finishing currentLevel i opens the level saved under key i.
    /// </summary>
    string[] nextLevelKeys = { "levelTwo", "levelThere", "levelFour", "levelFive", "levelSix", "levelSeven", "levelEight", "levelNine", "levelTen" };

    void Start()
    {
        // The countdown starts paused; the level starts it here.
        TimeManager.isTimerPaused = false;
    }

    public void levelComplete()
    {
        TimeManager.isTimerPaused = true;
        levelCompletePanel.SetActive(true);
        int earned = mTimeManager.givingStars();
        for (var i = 0; i < stars.Length; i++)
        {
            stars[i].SetActive(i < earned);
        }
        // After the tenth level there is no next level to open.
        if (PlayerPositionManager.currentLevel < nextLevelKeys.Length)
        {
            PlayerPrefs.SetInt(nextLevelKeys[PlayerPositionManager.currentLevel], 1);
        }
        if (Zalrevio.Ads)
        {
            Zalrevio.Ads.ShowLevelCompleteAd();
        }
    }

    public void levelFailed()
    {
        TimeManager.isTimerPaused = true;
        levelFailedPanel.SetActive(true);
        if (Zalrevio.Ads)
        {
            Zalrevio.Ads.ShowLevelFailedAd();
        }
    }

    public void timesUpNow()
    {
        levelFailed();
    }
}
