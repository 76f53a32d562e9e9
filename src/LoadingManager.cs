/*
 * Loads the scene named LevelName in the background and mirrors its progress onto a fill image.
 * Once progress passes 0.8, it shows a message and lets the scene switch in.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadingManager : MonoBehaviour
{

    public Text loadingText;


    public string LevelName;
    AsyncOperation asyncOper;

    public Image loadingSlider;

    float num;

    void Start()
    {
        startLoading();
    }

    public void startLoading()
    {

        StartCoroutine(load());
    }

    IEnumerator load()
    {
        asyncOper = Application.LoadLevelAsync(LevelName);
      
        // While activation is held back, Unity stops progress at 0.9, which still passes the 0.8
        // check in Update.
        asyncOper.allowSceneActivation = false;

        yield return asyncOper;
    }

    void AlmostReady()
    {

        loadingText.text = "Almost Ready";

    }
/// <summary>
/// Activates the scene.
/// </summary>
    public void ActivateScene()
    {
        asyncOper.allowSceneActivation = true;
    }




    void Update()
    {
        // Start runs the coroutine up to its first yield, so asyncOper is already set when Update
        // first reads it.
        loadingSlider.fillAmount = asyncOper.progress;
        if (asyncOper.progress > 0.8f)
        {
            AlmostReady();
            ActivateScene();
        }

    }
}
