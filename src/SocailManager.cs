/*
 * Holds menu button handlers for opening links, loading scenes, quitting, saving an empty player
 * name, and asking the Zalrevio ad object for a rewarded video. Start also resets timeScale to 1.
 */
using UnityEngine;

public class SocailManager : MonoBehaviour
{

    void Start()
    {
       

        Time.timeScale = 1.0f;
    }

    void Update()
    {


    }

    public void openThisLink(string link)
    {

        Application.OpenURL(link);
    }

    public void gotoLevel(string levelName)
    {
        Application.LoadLevel(levelName);
    }

    public void getUserName() {
        string uName = string.Empty;
        PlayerPrefs.SetString("playerName", uName);
    }
    public void quitGame()
    {
        Application.Quit();
    }

    public void showRewardVideo()
    {
        // Unity treats a null or destroyed Ads as false, so the request is skipped and only
        // logged.
        if (Zalrevio.Ads)
        {
            Zalrevio.Ads.ShowRewardBasedVideo();

           
        }
        else
            Debug.Log("Zalrevio Ads Instence not found");
    }
}
