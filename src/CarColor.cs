using UnityEngine;

public class CarColor : MonoBehaviour
{
	MeshRenderer mesh;
	// Use this for initialization
	void Start ()
	{
		mesh = gameObject.GetComponent<MeshRenderer> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Reapplied each frame, so a change to GetTexture.CurrentColor shows at once.
		mesh.materials [0].color = GetTexture.CurrentColor;
	}
}
