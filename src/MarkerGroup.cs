/*
 * Component that lazily looks up and caches its own RectTransform, which RequireComponent keeps on
 * the same object.
 */
using UnityEngine;

[AddComponentMenu("MiniMap/Marker Group")]
[RequireComponent(typeof(RectTransform))]
public class MarkerGroup : MonoBehaviour
{
    private RectTransform _rectTransform;

    public RectTransform MarkerGroupRect
    {
        get
        {
            if (!this._rectTransform)
            {
                this._rectTransform = GetComponent<RectTransform>();
            }
            return this._rectTransform;
        }

    }
}
