/*
 * Loads the "game" scene asynchronously as soon as this object starts.
 */
using UnityEngine;
using System.Collections;

public class Asuns : MonoBehaviour
{

	public Asuns ()
	{
	}
	
	IEnumerator Start ()
	{
		yield return Application.LoadLevelAsync ("game");
	
	}
}
