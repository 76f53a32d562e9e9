// Stand-in for the car-physics asset's vehicle controller and follow camera: the controller only
// takes steerInput from the "Horizontal" axis each frame; the camera only holds its distance and height.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public float steerInput;

    void Update() { steerInput = Input.GetAxis("Horizontal"); }
}

public class RCC_Camera : MonoBehaviour
{
    public float TPSDistance, TPSHeight;
}
