using System.Collections.Generic;
using UnityEngine;

public class ProgressBar : MonoBehaviour
{
    public List<GameObject> puli;
    public static List<GameObject> puliS;

    // Use this for initialization
    void Start()
    {
        puliS = puli;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// puliS is assigned in Start, so this works only after that has run.
    /// </summary>
    public static void SetAllPullesTrue()
    {
        foreach (GameObject g in puliS)
        {
            g.SetActive(true);
        }
        return;
    }
}
