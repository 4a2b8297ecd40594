/*
 * Moves the other background piece ahead of this one when the car passes, so the two pieces
 * leapfrog upward. Start publishes this instance statically so other code can call
 * SetStartPosition.
 */
using UnityEngine;

public class BackgroundMotion : MonoBehaviour {

    public GameObject newbg;
    public static BackgroundMotion BackgroundMotionInstance;
	// Use this for initialization
	void Start () {
        BackgroundMotionInstance = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D coll)
    {
  
        if (coll.gameObject.name == "carcar")
        {
            // newbg is placed 28.05 above this piece, at x 0.
            newbg.transform.position = new Vector3(0, this.gameObject.transform.position.y + 28.05f, this.gameObject.transform.position.z);
        }
     

    }

    public void SetStartPosition()
    {
        this.gameObject.transform.position = new Vector3(0, 0, 6);
    }

}
