/*
 * When a trailer-tagged collider enters, this object is parented to the trailer's Rigidbody, its
 * ConfigurableJoint is connected to that body, and the RCC camera pulls back.
 */
using UnityEngine;

public class jointkro : MonoBehaviour {

	public Rigidbody PlayerRigidBody;

    public GameManager mGameManager;
	public GameObject rccCamera;
	

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "trailer")
		{
			PlayerRigidBody = col.gameObject.GetComponent<Rigidbody> ();
			if (PlayerRigidBody)
			{ 
				
				transform.parent = PlayerRigidBody.gameObject.transform;
				gameObject.GetComponent<ConfigurableJoint>().connectedBody = PlayerRigidBody;
				rccCamera.GetComponent<RCC_Camera>().TPSDistance = 10f;
				rccCamera.GetComponent<RCC_Camera>().TPSHeight = 2f;
            }

            // In level 0, completion follows two seconds later, whether or not a Rigidbody was
            // found.
            if (PlayerPositionManager.currentLevel == 0)
            {
                Invoke("levelComplete", 2);
            }

        }
	}

    public void levelComplete()
    {
        mGameManager.levelComplete();
    }

}
