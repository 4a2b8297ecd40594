/*
 * Counts seconds while end.stop is 0, stopping near 999999, tints its style with
 * GetTexture.CurrentColor each frame, and draws the time with two decimals.
 */
using UnityEngine;

public class ElapsedTimer : MonoBehaviour {
	public static float ElapsedSeconds;
	public GUIStyle sekstyle;

	private void Awake() {
		ElapsedSeconds = 0;
	}

	private void Update () {
		if (end.stop == 0 && ElapsedSeconds < 999999) { ElapsedSeconds += Time.deltaTime; }

		sekstyle.normal.textColor = GetTexture.CurrentColor;
	}

	void OnGUI (){
		GUI.Button(new Rect(Screen.width/2.5f,Screen.height/1.2f,0,0), string.Empty+ElapsedSeconds.ToString ("F2"),sekstyle);
	}
}
