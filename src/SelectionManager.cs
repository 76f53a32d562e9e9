/*
 * Runs a vehicle-selection screen. moveLeft and moveRight cycle index through 0, 1 and 2, showing
 * the matching vehicle and description and hiding the rest. vehiclesSelection stores the chosen
 * number in the static TruckSwitchManager.SELECTED_TRUCK before loading levelName.
 */
using UnityEngine;

public class SelectionManager : MonoBehaviour
{
    public GameObject[] vehicles;
    public GameObject[] descriptions;
    public string levelName;

    int index;

    void Awake()
    {
        // timeScale is global and survives scene loads, so it is reset here in case the previous
        // scene left it at another value.
        Time.timeScale = 1.0f;
    }
    public void backToMain()
    {
        Application.LoadLevel("StartMenu");
    }

    public void vehiclesSelection(int num)
    {
        TruckSwitchManager.SELECTED_TRUCK = num;
        Application.LoadLevel(levelName);
    }

    public void changeDiscription(int number) {
        for (var i = 0; i < descriptions.Length; i++)
        {
            if (number == i)
            {
                descriptions[i].SetActive(true);
            }
            else {
                descriptions[i].SetActive(false);
            }

        }

    }


    void showAndHide(int number)
    {
        for (var i = 0; i < vehicles.Length; i++)
        {

            if (number == i)
            {
                vehicles[i].SetActive(true);
            }
            else {
                vehicles[i].SetActive(false);
            }
        }

    }


    public void moveLeft()
    {
        if (index <= 0)
        {

            index = 2;
        }
        else
            index--;

        showAndHide(index);
        changeDiscription(index);
    }

    public void moveRight()
    {
        if (index >= 2)
        {

            // Wraps from 2 to 0, since setting -1 and then incrementing gives 0. moveLeft wraps
            // the other way, from 0 to 2.
            index = -1;
            index++;
        }
        else
            index++;
        showAndHide(index);
        changeDiscription(index);
    }


}
