using UnityEngine;

public class Swipe5Car:MonoBehaviour
{
	Animator anim;

	// Use this for initialization
	void Start ()
	{
		anim = gameObject.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (menu.WindowsMenu == 1 && menu.timermenu >= 3.5f) {
			if (Swipe.SwipeLevel == 4 && !Swipe.FirstAnimation) {
				anim.SetInteger ("start", 1); //"1 top"
				Swipe.FirstAnimation = true;
			}
			
			// Last car, at level 4, so it only ever handles arriving and leaving by one step.
			if (Swipe.SwipeLevel == 4 && !Swipe.Left) {
				anim.SetInteger ("start", 1); //"1 top"
				Swipe.Left = true;
			}
			
			// Resets Right so a swipe back from level 4 is handled once.
			if (Swipe.SwipeLevel == 3 && !Swipe.Right) {
				anim.SetInteger ("start", 2); //"1 dowm"
				Swipe.Right = true;
			}	
		}
	}
}
