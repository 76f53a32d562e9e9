/*
 * Sets up a gameplay scene for the level in the static currentLevel. Start keeps only that level's
 * item group. 0.2 seconds later it moves the player to that level's spawn point and hides the
 * blockOut cover that Awake turned on. currentLevel comes from the level-select screen, or from
 * num when isTesting is ticked.
 */
using UnityEngine;

public class PlayerPositionManager : MonoBehaviour
{

    public GameManager mGameManager;
    public GameObject[] playerPositions;

    public GameObject[] levelItems;

    public GameObject playerHolder;

    public GameObject blockOut;
    public static int currentLevel;

    public bool isTesting;
    public int num;

    void Awake()
    {

       
        if (isTesting)
        {
            currentLevel = num;
        }
        blockOut.SetActive(true);
    }
    void Start()
    {
        showHideLevelItems(currentLevel);
        // Called by name through Invoke, so renaming playerPosition would break the call without a
        // compile error.
        Invoke("playerPosition",0.2f);
       
       
    }

    void playerPosition()
    {
        setPlayerPosition(currentLevel);
        blockOut.SetActive(false);

    }
    /// <summary>
    /// Keeps levelItems[num] active and destroys every other group, so only one level's items
    /// remain in the scene.
    /// </summary>
    void showHideLevelItems(int num)
    {
        for (var i = 0; i < levelItems.Length; i++)
        {
            if (i == num)
            {

                levelItems[i].SetActive(true);

            }
            else
            {
                Destroy(levelItems[i]);
            }
        }
    }

    void setPlayerPosition(int num)
    {

        for (var i = 0; i < playerPositions.Length; i++)
        {
            if (i == num)
            {

                // Moves the first child of playerHolder, not the holder itself, to the spawn's
                // position and rotation. Every other spawn marker is deactivated.
                playerHolder.transform.GetChild(0).gameObject.transform.position = playerPositions[i].transform.position;
                playerHolder.transform.GetChild(0).gameObject.transform.rotation = playerPositions[i].transform.rotation;

            }
            else {

                playerPositions[i].SetActive(false);
            }
        }

    }

}
