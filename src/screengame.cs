using UnityEngine;
using System.Collections.Generic;

public class screengame:MonoBehaviour
{
	
	public List<GameObject> bgs;
	
	public static float Distancebg;
	
	void Awake ()
	{
	
	}
	
	// Use this for initialization
	void Start ()
	{
		// Shrinks this object on screens at least 480 wide and at most 1200 tall, 854 tall ones
		// to 0.83 by 1.
		if (Screen.width >= 480 && Screen.height <= 1200 && Screen.height != 854) {
			transform.localScale = new Vector2 (0.88f, 0.88f);
		} else if (Screen.width >= 480 && Screen.height == 854) {
			transform.localScale = new Vector2 (0.83f, 1f);
		}
	
	}
	
	void OnGUI ()
	{
	
	}
}
