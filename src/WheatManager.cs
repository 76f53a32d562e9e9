using UnityEngine;

public class WheatManager : MonoBehaviour {

    /// <summary>
    /// Stalks left to cut; each ImWeat adds itself in Start and takes itself off when cut.
    /// </summary>
    public static int WHEAT_COUNTER;

    private GameManager mGameManager;

    void Awake()
    {
        // Static, so it starts from zero here and a replayed level counts only its own stalks.
        WHEAT_COUNTER = 0;
        mGameManager = FindObjectOfType<GameManager>();
    }

    public void checkForLevelComplete()
    {
        if (WHEAT_COUNTER <= 0)
        {
            mGameManager.levelComplete();
        }
    }
}
