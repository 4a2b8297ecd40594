using UnityEngine;

public class Bulledlife : MonoBehaviour {

    public float lifedistance = 10;
    Vector3 startpos;
	// Use this for initialization
	void Start () {
        startpos = this.gameObject.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	    // Only upward travel counts, so it is destroyed once it rises lifedistance above where it
	    // spawned.
	    if (this.gameObject.transform.position.y - startpos.y >= lifedistance)
        {
            Destroy(this.gameObject);
        }
	}
}
