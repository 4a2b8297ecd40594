using UnityEngine;

public class Fishka : MonoBehaviour {

    Transform trm;

	// Use this for initialization
	void Start () {
        trm = this.gameObject.transform;
	}
	
	// Update is called once per frame
	void Update () {
	    // Removed below the zombie destroy line, and each removal counts toward ending the pickup
	    // round.
	    if(trm.position.y < EnemyController.positionForDestroyZombS.position.y)
        {
            Destroy(this.gameObject);
            GeneratePlushka.count_generated_plushka++;
        }
	}
}
