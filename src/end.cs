/*
 * Sets the static stop flag when the trigger is entered, then shows a button that loads scene
 * "test"; Start clears the flag.
 */
using UnityEngine;

public class end : MonoBehaviour
{
	public static int stop;

	private void Start()
	{
		stop = 0;
	}

	private void OnTriggerEnter()
	{
		stop = 1;
	}

	private void OnGUI()
	{
		if (stop == 1 && GUI.Button(new Rect(100f, 110f, (Screen.width / 2), (Screen.height / 2)), string.Empty))
		{
			Application.LoadLevel("test");
		}
	}
}
