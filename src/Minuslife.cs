using UnityEngine;

public class Minuslife : MonoBehaviour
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
    /// Sets this Animator's "pos" to 2; the object itself stays active.
    /// </summary>
    public void SetAcyivFalse()
    {
       gameObject.GetComponent<Animator>().SetInteger("pos", 2);
    }
}
