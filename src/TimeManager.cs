/*
 * Counts down the current level's time and scores it. Awake stores the level's limit from
 * mGameSim.levelTimes in the static maxTime and keeps a copy in levelTime. Update ticks maxTime
 * down only while isTimerPaused is false (it starts true) and tells mGameManager once time reaches
 * zero.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class TimeManager : MonoBehaviour
{
    public static bool isTimerPaused = true;

   public ZenviNia mGameSim;

    public GameManager mGameManager;
 
    public static float maxTime = 120f;
    public Text timeText;

    string str;

    float levelTime;

    // Use this for initialization
    void Awake()
    {
        maxTime = mGameSim.levelTimes[PlayerPositionManager.currentLevel];
        levelTime = maxTime;
    }

    void Start()
    {
      
        
    }

    public void updatePlayerCash(int cashEarnd) {
        Zalrevio.PLAYER_CASH += cashEarnd;
        PlayerPrefs.SetInt("PLAYER_CASH", Zalrevio.PLAYER_CASH);
    }
    
          
    public void setPlayerCash() {
      
    }
    // Update is called once per frame
    void Update()
    {
        if (!isTimerPaused)
        {
            maxTime -= Time.deltaTime;
            timeText.text = timeFormater(maxTime);
            if (maxTime <= 0)
            {
                mGameManager.timesUpNow();
                timeText.text = "Time's UP";
            }
        }
      
    }

   public int givingStars()
    {
        int stars = 0;
        // With levelTime 120: more than 60 s left gives 3 stars, more than 20 gives 2, and
        // anything else gives 1. If half the limit is 20 or less, 2 stars can never be reached.
        if(maxTime > (levelTime/2))
        {
            stars = 3;
        }
        else if(maxTime <= (levelTime/2) && maxTime > 20)
        {
            stars = 2;
        }
        else
        {
            stars = 1;
        }
            
        return stars;
    }

    /// <summary>
    /// For example, 125.7 seconds becomes 00:02:05, because the fraction of a second is dropped.
    /// </summary>
    string timeFormater(float time)
    {
        TimeSpan ts = TimeSpan.FromSeconds(time);
        str = String.Format("{0:D2}:{1:D2}:{2:D2}", ts.Hours, ts.Minutes, ts.Seconds);
        return str;
      

    }

   
    

  
    

}
