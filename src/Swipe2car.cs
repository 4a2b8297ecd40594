/*
 * In menu window 1, once menu.timermenu reaches 3.5, sets this car's Animator integers from
 * Swipe.SwipeLevel and the swipe flags. It resets Left when a left swipe lands on level 1 and
 * Right when a right swipe lands on 0.
 */
using UnityEngine;

public class Swipe2car : MonoBehaviour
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
			if (Swipe.SwipeLevel == 1 && !Swipe.FirstAnimation) {
				anim.SetInteger ("start", 1); //"0 dowm"
				Swipe.FirstAnimation = true;
			}
			
			if (Swipe.SwipeLevel == 1 && !Swipe.Left) {
				anim.SetInteger ("start", 1); // 0 dowm
				Swipe.Left = true;
			}
			if (Swipe.SwipeLevel == 2 && !Swipe.Left) {
				anim.SetInteger ("start", 2); //1 dowm
				anim.SetInteger ("right", 2); //"2 dowm"
			}
			if (Swipe.SwipeLevel == 0 && !Swipe.Right) {
				anim.SetInteger ("start", 2); //"1 dowm"
			}
			if (Swipe.SwipeLevel == 1 && !Swipe.Right) {
				anim.SetInteger ("right", 1); //"2 top"
			}	
			// Comes after the matching check above, so both fire before Right resets.
			if (Swipe.SwipeLevel == 0 && !Swipe.Right) {
				anim.SetInteger ("right", 2); // "2 dowm"
				Swipe.Right = true;
			}
		}
	}
}
