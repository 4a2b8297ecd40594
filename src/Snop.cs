using UnityEngine;

public class Snop : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    /// <summary>
    /// Bullets tagged "bulled" that hit an obstacle are destroyed.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collisionInfo)
    {
        if (collisionInfo.gameObject.tag == "bulled")
        {
            Destroy(collisionInfo.gameObject);
        }
    }
}
