/*
 * Registers one log with the scene's LogManager at start, then on first ground contact removes it
 * from the count and destroys it one second later.
 */
using UnityEngine;

public class ImLog : MonoBehaviour {

    private LogManager mLogManager;

    private bool isCalledOnce = false;

    private void Awake()
    {
        mLogManager = FindObjectOfType<LogManager>();

    }
    void Start () {

        mLogManager.AddToTotolLog();
		
	}

    void killMe()
    {
        Destroy(gameObject.transform.gameObject);
    }

    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.CompareTag("Ground"))
        {
            // Blocks repeat removal during that second.
            if (!isCalledOnce)
            {
                mLogManager.removeFromLog();
                isCalledOnce = true;
                Invoke("killMe",1);
            }
        }
    }
}
