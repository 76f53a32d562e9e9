/*
 * Binds a key and an optional mouse axis to one camera target and turns them into a per-frame
 * float through Value. Mouse input takes priority, and the key is read only when the mouse axis
 * gives exactly zero.
 */
using UnityEngine;

[System.Serializable]
public class CameraControl
{
	[SerializeField]
	private MouseCodeEnum mouseCode;
	[SerializeField]
	private KeyCode keyCode;
	[SerializeField]
	private TargetEnum target = TargetEnum.Distance;
	[SerializeField]
	private float stepSize = 1.0f;

	public CameraControl()
	{
		stepSize = 1.0f;
	}

	public CameraControl(TargetEnum argTarget, KeyCode argKeyCode, float argStepSize)
	{
		target = argTarget;
		keyCode = argKeyCode;
		stepSize = argStepSize;
	}

	public CameraControl(TargetEnum argTarget, MouseCodeEnum argMouseCode, float argStepSize)
	{
		target = argTarget;
		mouseCode = argMouseCode;
		stepSize = argStepSize;
	}

	public CameraControl(TargetEnum argTarget, KeyCode argKeyCode, MouseCodeEnum argMouseCode, float argStepSize)
	{
		target = argTarget;
		keyCode = argKeyCode;
		mouseCode = argMouseCode;
		stepSize = argStepSize;
	}

	public TargetEnum Target
	{
		get { return target; }
		set { target = value; }
	}

	public float StepSize 
	{
		get { return stepSize; }
		set { stepSize = value; }
	}

	public MouseCodeEnum MouseCode
	{
		get { return mouseCode; }
		set { mouseCode = value; }
	}

	public KeyCode KeyCode
	{
		get { return keyCode; }
		set { keyCode = value; }
	}

	public bool IsPressed
	{
		get 
		{
			return Input.GetKey(keyCode);
		}
	}

	public float Value
	{
		get
		{
			float val = 0;

			switch(mouseCode)
			{
			case MouseCodeEnum.ScrollWheel:
				// Scroll is negated, so scrolling forward lowers the value; e.g. axis 0.1,
				// StepSize 1 and deltaTime 0.02 give -0.2.
				val = -Input.GetAxis("Mouse ScrollWheel") * StepSize * 100 * Time.deltaTime;
				break;

			case MouseCodeEnum.X:
				val = Input.GetAxis("Mouse X") * StepSize* 100 * Time.deltaTime;
				break;

			case MouseCodeEnum.Y:
				val = Input.GetAxis("Mouse Y") * StepSize * 100 * Time.deltaTime;
				break;
			}


			// Any mouseCode not matched above leaves val at 0, so the held key decides; it adds
			// StepSize * deltaTime without the factor 100, e.g. 1 * 0.02 = 0.02.
			if (val == 0)
			{
				if (IsPressed)
				{
					val = StepSize * Time.deltaTime;
				}
			}
			return val;
		}
	}
}
