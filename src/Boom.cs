using UnityEngine;

public class Boom : MonoBehaviour {

    public GameObject boom;
    public static GameObject boomS;
	// Use this for initialization
	void Start () {
        // Static copy of the prefab, so other scripts can use it without an inspector reference.
        boomS = boom;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
