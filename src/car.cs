using UnityEngine;

public class car : MonoBehaviour {
	public GUIStyle left;
	public GUIStyle right;
	public float carpos;

	void Update () {
		carpos=transform.position.x;
	}

	void OnGUI(){
		// Left half-screen tap moves left by one frame's step, and only while carpos is right of
		// -3.6.
		if (GUI.Button(new Rect(0, 0, Screen.width/2, Screen.height), string.Empty, left)&&carpos>-3.6f){
			transform.Translate(new Vector2(-1, 0) * Time.deltaTime);
		}
		if (GUI.Button(new Rect(Screen.width/2, 0, Screen.width/2, Screen.height), string.Empty, right)){
		}
	}
}
