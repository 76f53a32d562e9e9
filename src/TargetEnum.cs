/// <summary>
/// What a CameraControl changes.
/// </summary>
public enum TargetEnum
{
	Distance
}
