/*
 * Shows the splash scene for four seconds, then loads startMenu through an Invoke by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class SplashManager : MonoBehaviour
{

  

    void Start()
    {
        Invoke("startGame", 4f);
    }

    void startGame()
    {
        SceneManager.LoadScene("startMenu");
    }
    void Update()
    {

    }
}
