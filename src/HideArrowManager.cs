using UnityEngine;
using UnityEngine.UI;

public class HideArrowManager : MonoBehaviour {

    public GameObject arrow;
    public GameObject attach;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// When a trailer-tagged collider enters, both the arrow and attach objects are destroyed.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "trailer")
        {
            Destroy(arrow);
            Destroy(attach);
        }

    }
}
