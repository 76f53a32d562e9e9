/// <summary>
/// The mouse axis a CameraControl reads; None reads no axis, so a control made with a key alone uses the key.
/// </summary>
public enum MouseCodeEnum
{
	None,
	ScrollWheel,
	X,
	Y
}
