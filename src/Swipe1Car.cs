using UnityEngine;

public class Swipe1Car:MonoBehaviour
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
		// Cars react only on menu window 1, once timermenu has reached 3.5.
		if (menu.WindowsMenu == 1 && menu.timermenu >= 3.5f) {
			// FirstAnimation lets only one car play its entry animation.
			if (Swipe.SwipeLevel == 0 && !Swipe.FirstAnimation) {
				anim.SetInteger ("start", 1); //"1 top"
				Swipe.FirstAnimation = true;
			}
			if (Swipe.SwipeLevel == 1 && !Swipe.Left) {
				anim.SetInteger ("start", 2); //"1 dowm"
			}
			if (Swipe.SwipeLevel == 0 && !Swipe.Right) {
				anim.SetInteger ("start", 1); //"1 top"
			}
		}
	}
}
