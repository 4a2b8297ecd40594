using UnityEngine;
using System.Collections.Generic;

public class ZombResult:MonoBehaviour
{

	public List<GameObject> zomblist;
	

	public List<Sprite> numbers;

	public static int zombthousands;

	public static int zombhundreds,zombtens,zombsingle;

	// Use this for initialization
	void Start ()
	{
		
		// Splits the lifetime kill count into four digits, e.g. 2347 gives 2, 3, 4 and 7; four
		// digits show at most 9999.
		var start_zombcount = Mathf.Min (PlayerPrefs.GetInt ("zombie_main_deth_count"), 9999);
		
		zombthousands = start_zombcount / 1000;
		start_zombcount -= zombthousands * 1000;
		
		zombhundreds = start_zombcount / 100;
		start_zombcount -= zombhundreds * 100;
		
		zombtens = start_zombcount / 10;
		zombsingle = start_zombcount - (zombtens * 10);

		// zomblist runs from the ones digit to the thousands digit, and numbers is indexed by
		// digit value, 0 to 9.
		zomblist [0].gameObject.GetComponent<SpriteRenderer> ().sprite = numbers [zombsingle];
		
		zomblist [1].gameObject.GetComponent<SpriteRenderer> ().sprite = numbers [zombtens];
		
		zomblist [2].gameObject.GetComponent<SpriteRenderer> ().sprite = numbers [zombhundreds];

		zomblist [3].gameObject.GetComponent<SpriteRenderer> ().sprite = numbers [zombthousands];
		
	}
		
	// Update is called once per frame
	void Update ()
	{
	}
}
