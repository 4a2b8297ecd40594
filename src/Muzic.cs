using UnityEngine;

public class Muzic : MonoBehaviour
{
    public static GameObject Instance = null;

    /// <summary>
    /// The first instance survives scene loads and later copies are destroyed, so the music does
    /// not start twice.
    /// </summary>
    private void Awake()
    {
        if (Instance == null)
        {
            Instance = gameObject;
            DontDestroyOnLoad(Instance);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
