using UnityEngine;

public class jointManager : MonoBehaviour {

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    private void OnTriggerEnter(Collider col)
    {
		if (col.gameObject.tag == "Player") {
			
			// Player-tagged objects that enter become children of this object and move with it.
			col.transform.parent = transform;
		}
    }
}
