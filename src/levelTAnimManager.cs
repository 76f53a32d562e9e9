/*
 * Plays an intro for timeToEnd seconds with the car camera and tractor pile hidden, then shows
 * both and disables itself.
 */
using UnityEngine;

public class levelTAnimManager : MonoBehaviour {


	public GameObject carCam;
    public GameObject tarctorPile;

	public float timeToEnd;

	private void Awake()	{
		carCam.SetActive (false);
        tarctorPile.SetActive(false);
	}

	void Start () {

        Invoke("endAnim", timeToEnd);
	}

	void endAnim()
	{
		carCam.SetActive (true);
        tarctorPile.SetActive(true);

        gameObject.SetActive(false);
	}
}
