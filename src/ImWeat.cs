/*
 * Each wheat instance raises the shared static counter at start; a Cutter trigger lowers it, asks
 * WheatManager to check completion, then destroys the wheat.
 */
using UnityEngine;

public class ImWeat : MonoBehaviour {

    private WheatManager mWheatManager;

    void Start () {

        WheatManager.WHEAT_COUNTER++;
        mWheatManager = FindObjectOfType<WheatManager>();

    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Cutter"))
        {
            WheatManager.WHEAT_COUNTER--;
            mWheatManager.checkForLevelComplete();
            Destroy(transform.gameObject);
        }
    }
}
