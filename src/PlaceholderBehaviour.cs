using UnityEngine;

/// <summary>
/// An empty component; it adds no behaviour to its object.
/// </summary>
public class PlaceholderBehaviour:MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
