/*
 * Runs the start menu as timed panel and camera swaps: the intro camera plays, the start menu
 * appears after 3 s, play switches to a second camera and then to truck selection after 3 s, then
 * level selection follows. selectLevel shows the loading camera and loads the loading scene 2 s
 * later. The chosen truck and level are handed on through static fields of other classes.
 */
using UnityEngine;

public class NewStartMenuManager : MonoBehaviour {
	public GameObject AnimationCam, StartMenu, secondAnimationCam, selectionCam;
	public Transform[]selectionCamPositions;
	public GameObject selectionMenu, levelSelectionMenu;
	int number;
	public GameObject LoadingCam;
	Vector3 startPos;


	void Awake()
	{
		// Restores normal time scale and resets the truck choice to index 0, matching number and
		// the first camera position set in Start.
		Time.timeScale = 1f;
		TruckSwitchManager.SELECTED_TRUCK = 0;
	}
	void Start () {
		AnimationCam.SetActive (true);
		secondAnimationCam.SetActive (false);
		selectionCam.SetActive (false);
		selectionMenu.SetActive (false);
		StartMenu.SetActive (false);
		LoadingCam.SetActive (false);
		levelSelectionMenu.SetActive (false);
		selectionCam.transform.position = selectionCamPositions[0].position;
		Invoke ("showStartMenu", 3f);

	}
	void showStartMenu()
	{
		StartMenu.SetActive (true);
	}
	public void play()
	{
		StartMenu.SetActive (false);
		secondAnimationCam.SetActive (true);
		AnimationCam.SetActive (false);
		Invoke ("showSeletion", 3.0f);
	}
	void showSeletion()
	{
		selectionCam.SetActive (true);
		selectionMenu.SetActive (true);
		secondAnimationCam.SetActive (false);
	}
	public void showLoading()
	{
		selectionMenu.SetActive (false);
		showLevelSelection ();

	}
	void showLevelSelection(){
		levelSelectionMenu.SetActive (true);
	}
	public void selectLevel(int number)
	{
		PlayerPositionManager.currentLevel = number;
		selectionCam.SetActive (false);
		levelSelectionMenu.SetActive (false);
		LoadingCam.SetActive (true);
		Invoke ("loading", 2.0f);
	}
	void loading()
	{
		Application.LoadLevel ("loading");
	}
	public void nextTractor()
	{
		// Wraps over three trucks, so 2 becomes 0; selectionCamPositions needs at least three
		// entries.
		number++;
		if (number >= 3) {
			number = 0;
		}
		selectionCam.transform.position = selectionCamPositions[number].position;
		TruckSwitchManager.SELECTED_TRUCK = number;
	}
	public void prevoiusTractor()
	{
		number--;
		if (number < 0) {
			number = 2;
		}
		selectionCam.transform.position = selectionCamPositions[number].position;
		TruckSwitchManager.SELECTED_TRUCK = number;
	}
	public void openThisLink(string url)
	{
		Application.OpenURL (url);
	}
	public void exitGame()
	{
		Application.Quit ();
	}
}
