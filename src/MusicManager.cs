/*
 * Keeps one music object across scenes with build index below 4. A duplicate destroys itself, and
 * the kept object is destroyed from index 4 on.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour
{

    public static MusicManager instance;

    void Start()
    {

        if (!instance)
        {
            instance = this;
        }
        else {
            Destroy(gameObject);
        }


    }
    void Update()
    {


       



        if (Application.loadedLevel < 4)
        {


            DontDestroyOnLoad(transform.gameObject);

        }
        else {
           
            Destroy(transform.gameObject);
        }



    }



}
