using UnityEngine;

public class DownBoard : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

	void OnTriggerEnter2D(Collider2D coll)
    {
      
        if (coll.gameObject.name == "carcar")
        {
            Debug.Log("Finish");
            // Making the body kinematic stops physics moving the car, and the run ends.
            coll.gameObject.rigidbody2D.isKinematic = true;

            Coll.IsPlaingGame = false;
        }


    }
}
