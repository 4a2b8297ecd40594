using UnityEngine;

public class Hero : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Sets the "pos" integer on the player's Animator to i.
    /// </summary>
    public void SetPosSprite(int i)
    {
        Move.ChickenS.GetComponent<Animator>().SetInteger("pos", i);
    }
}
