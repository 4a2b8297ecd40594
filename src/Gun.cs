using UnityEngine;

public class Gun : MonoBehaviour
{
    public TypeGun type;
    public Transform trm;

    // Use this for initialization
    void Start()
    {
        trm = gameObject.transform;
    }

    // Update is called once per frame
    void Update()
    {
        // Once below the zombie destroy line, the object is removed and counted in
        // GeneratePlushka.count_generated_plushka.
        if (trm.position.y < EnemyController.positionForDestroyZombS.position.y)
        {
            Destroy(gameObject);
            GeneratePlushka.count_generated_plushka++;
        }
    }
}
