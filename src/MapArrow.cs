using UnityEngine;

/// <summary>
/// The map marker indicating the position of the player.
/// 
/// The MapDrawArea must be the first parent of this object with an Image component.
/// </summary>
[AddComponentMenu("MiniMap/Map arrow")]
public class MapArrow : MonoBehaviour {

    private RectTransform _arrowRect;

    /// <summary>
    /// This is cached like InnerMapRect. Without a RectTransform the error is logged on every
    /// access and null is returned.
    /// </summary>
    public RectTransform ArrowRect {
        get {
            if (!_arrowRect) {
                _arrowRect = GetComponent<RectTransform>();
                if (!_arrowRect) {
                    Debug.LogError("RectTransform not found. MapArrow script must by attached to an Image.");
                }
            }

            return _arrowRect;
        }
    }



    /// <summary>
    /// The Rotation of the Arrow.
    /// The default arrow sprite "Arrow (Rotation = 0)" is pointing towards the top of the screen.
    /// </summary>
    public void rotate(Quaternion quat) {
        // This sets world rotation, not local, so rotating the map's parents doesn't add to the
        // arrow's angle.
        ArrowRect.rotation = quat;
    }

}
