// Stand-in for Unity's UI components (UnityEngine.UI): Text, Image, Button and Scrollbar hold the
// values that the game's scripts set; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { public string text; }

    public class Image : MonoBehaviour { public float fillAmount = 1; }

    public class Button : MonoBehaviour { public bool interactable = true; }

    public class Scrollbar : MonoBehaviour
    {
        float position;
        public float value { get { return position; } set { position = Mathf.Clamp01(value); } }
    }
}
