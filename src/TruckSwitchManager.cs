using UnityEngine;

public class TruckSwitchManager : MonoBehaviour {

    /// <summary>
    /// Static so the truck picked in the menus reaches the gameplay scene.
    /// </summary>
    public static int SELECTED_TRUCK;

    public GameObject[] trucks;

    void Awake()
    {
        // Only the selected truck stays, so it is child 0 of the player holder when
        // PlayerPositionManager places it.
        for (var i = 0; i < trucks.Length; i++)
        {
            if (i == SELECTED_TRUCK)
            {
                trucks[i].SetActive(true);
            }
            else
            {
                Destroy(trucks[i]);
            }
        }
    }
}
