/*
 * Counts the logs in the level and turns losses into lost stars: each ImLog adds itself at start
 * and subtracts itself on hitting the ground, which hides stars and finally fails the level. One
 * second after Awake it activates the log set for the current level.
 */
using UnityEngine;

public class LogManager : MonoBehaviour {

    private GameManager mGameManager;

    public GameObject[] Logs;

    /// <summary>
    /// This is static, so Awake sets it back to zero and a replayed level counts only its own logs.
    /// </summary>
    public static int totalLogs;

    public GameObject[] stars;


    /// <summary>
    /// Set to the latest total on every add, so after registration it holds the starting log count.
    /// </summary>
    private int percent = 100;

    private void Awake()
    {
        Invoke("showLogs", 1);
        totalLogs = 0;
        mGameManager = FindObjectOfType<GameManager>();
    }

    void showLogs()
    {
        logChanger(PlayerPositionManager.currentLevel);
    }

    /// <summary>
    /// Indices 0 through 9 each activate Logs at that index; any other level number activates
    /// nothing.
    /// </summary>
    void logChanger(int Number)
    {
        switch (Number)
        {
            case 0:
                Logs[Number].SetActive(true);
                break;
            case 1:
                Logs[Number].SetActive(true);
                break;
            case 2:
                Logs[Number].SetActive(true);
                break;
            case 3:
                Logs[Number].SetActive(true);
                break;
            case 4:
                Logs[Number].SetActive(true);
                break;
            case 5:
                Logs[Number].SetActive(true);
                break;
            case 6:
                Logs[Number].SetActive(true);
                break;
            case 7:
                Logs[Number].SetActive(true);
                break;
            case 8:
                Logs[Number].SetActive(true);
                break;
            case 9:
                Logs[Number].SetActive(true);
                break;
        }
    }

	public void AddToTotolLog() {
        totalLogs++;
        percent = totalLogs;
        Debug.Log("Now total Logs are " + totalLogs);
    }

    public void removeFromLog()
    {
        totalLogs--;
        Debug.Log("currentPercentage is" + totalLogs);
        updateStars(totalLogs);
    }

    /// <summary>
    /// With 10 logs, the first loss (9 &lt; 10) hides stars[2]; reaching 4 (below 10 / 2 = 5) hides
    /// stars[1]; reaching 0 hides stars[0] and fails the level.
    /// </summary>
    public void updateStars(int number)
    {
        if (number < percent)
        {
            stars[2].SetActive(false);
        }

        if (number < percent / 2)
        {
            stars[1].SetActive(false);
            
        }
        if (number <= 0)
        {
            stars[0].SetActive(false);
            mGameManager.levelFailed();

        }
        
    }
}
