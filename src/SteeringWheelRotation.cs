using UnityEngine;

public class SteeringWheelRotation : MonoBehaviour {
	private  float angleChangeTimer;
	private  float steerwheelOffset;
	private  float currentSteerAngle; //Current angle value regarding to speed
	private float speed; //Holds speed value
	public float lowestSpeedAtSteer=45; //At this speed visual steering wheel will be most rotated.
	public float steerWheelRotateFactor=1; //This factor affects general rotating movement speed.
	public float lowSpeedSteerAngle=32; //Maximum visiual steering wheel angle at 0 kmh.
	public float highSpeedSteerAngle=1; //Maximum visual steering wheel angle at top speed.
	private float timer;
    private float oldAngle;
    private float newAngle;
    public float steerWheelAngle; //This value stores current visual steering wheel angle.
	public Transform steerWheel; //Object in vehicle prefab that holds visual steering wheel.
    public RCC_CarControllerV3 player; //Please attach here your vehicle prefab including "RCC_Car_Controller" script.
	private Quaternion rot; //Store current rotation value.
	public bool controlled=true; //Disable this boolean if you are using SteamVR, or if you want to control visual steering wheel movement by another script. 

	public Rigidbody RB;


	void Start () {
		
		rot = steerWheel.transform.localRotation; //Take rotation value of object.

    }
	void Update () {

        if (controlled==true) { //If controlled=true steering wheel is rotate with this script.
			SteerWheelControl ();}  //Rotating controller.

	

	}

	void SteerWheelControl(){
		// Velocity in m/s times 3.6 gives km/h.
		speed = (RB.velocity.magnitude) * 3.6f; //Storing vehicle speed.

		// Once the countdown drops below zero, a new random wobble is picked, up to ±0.4° per km/h
		// (±20° at 50 km/h), and held for 0.2–1 s.
		if (angleChangeTimer < 0) {
			steerwheelOffset = UnityEngine.Random.Range (-0.4f, 0.4f) * speed;
			angleChangeTimer += UnityEngine.Random.Range(0.2f, 1f);
		}

		// This converts back to m/s before dividing, and Lerp clamps the factor to 0–1. At 10 m/s:
		// 10/45 ≈ 0.22, so the angle is about 25°.
		float lp = (speed / 3.6f) / lowestSpeedAtSteer; //Lowest speed factor.

		currentSteerAngle = Mathf.Lerp (lowSpeedSteerAngle, highSpeedSteerAngle, lp); //According to speed current steer wheel angle varies.

		float steerInput = Input.GetAxis ("Horizontal"); //Take smoothed (digital) steering inputs.
		steerInput=player.steerInput;
		currentSteerAngle *= steerInput; //Apply with steer input.
		
		timer += Time.deltaTime * steerWheelRotateFactor; //Timer.

		// The steer angle is scaled tenfold for the wheel and the wobble is added; the timer
		// advances the blend toward that target.
		newAngle = Mathf.Lerp(oldAngle, currentSteerAngle * 10+steerwheelOffset, timer);

        
        steerWheelAngle = newAngle; //Lerp between values.

        

        // The wheel turns around local Y, relative to the rest rotation saved in Start.
        steerWheel.transform.localRotation = rot * Quaternion.Euler(new Vector3(0, steerWheelAngle, 0)); //Create local quaternion.

        oldAngle = steerWheelAngle;

        
        

        if (oldAngle == newAngle)
        {
            timer = 0f;
        }
		


		angleChangeTimer -= Time.deltaTime;

    }
}
