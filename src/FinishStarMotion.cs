/*
 * Deactivates any star-tagged object that enters this trigger instead of destroying it.
 */
using UnityEngine;

public class FinishStarMotion : MonoBehaviour {



    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "star")
        {
            coll.gameObject.SetActive(false);
        }

    }

}
