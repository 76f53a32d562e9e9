using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The area of the minimap that is drawn on.<br/>
/// 
/// This class holds the RectTransform of the area of the minimap that the map is drawn on.<br/>
/// A lot of values that you need to know in order to configure the minimap are calculated
/// relative to this area.<br/>
/// 
/// The map area must be:<br/>
///  - square (equal width and height)<br/>
///  - completely contained within an Image<br/>
///  - The parent of the MapArrow<br/>
/// </summary>
[AddComponentMenu("MiniMap/Inner map")]
[RequireComponent(typeof(Image))]
public class InnerMap : MonoBehaviour {

    private RectTransform _innerMapRect;
    /// <summary>
    /// The component is cached on first access; GetComponent runs again only while the reference is
    /// null or destroyed.
    /// </summary>
    public RectTransform InnerMapRect {
        get {
            if (!_innerMapRect) {
                _innerMapRect = GetComponent<RectTransform>();
            }

            return _innerMapRect;
        }
    }


    /// <summary>
    /// The distance from the center of this object to its border.
    /// </summary>
    public float getMapRadius() {
        // GetLocalCorners returns corners relative to the pivot, bottom-left first. This gives the
        // distance to the nearer of the left and bottom edges. For example, a 200×200 rect with a
        // centered pivot gives (-100,-100), so the radius is 100.
        Vector3[] worldCorners = new Vector3[4];
        InnerMapRect.GetLocalCorners(worldCorners);

        float mapRadius;
        if (Mathf.Abs(worldCorners[0].x) < Mathf.Abs(worldCorners[0].y)) {
            mapRadius = Mathf.Abs(worldCorners[0].x);
        } else {
            mapRadius = Mathf.Abs(worldCorners[0].y);
        }

        return mapRadius;
    }
}
