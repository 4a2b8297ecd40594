/*
 * Follows one finger at a time. Once that finger has moved over 20 pixels and is over
 * TextureMaine, a mostly horizontal drag becomes a step of the shared SwipeLevel, kept within 0 to
 * 4. Dragging right lowers the level and clears Right; dragging left raises it and clears Left.
 * The car scripts read these static flags.
 */
using UnityEngine;

public class Swipe : MonoBehaviour
{
	private int SwipeID = -1;
	private Vector2 StartPos;
	private float minMovement = 20;

	public static bool Left = true;
	public static bool Right = true;

	public GUITexture TextureMaine;
	public static int SwipeLevel;
	public static bool FirstAnimation;
	
	// Use this for initialization
	void Start ()
	{
	}
		
	// Update is called once per frame
	void Update ()
	{
		foreach (Touch t in Input.touches) {
						Vector2 pos = t.position;
			
						if (t.phase == TouchPhase.Began && SwipeID == -1) {
								SwipeID = t.fingerId;
								StartPos = pos;
						} else if (t.fingerId == SwipeID) {
								Vector2 MoveDelta = pos - StartPos;

								if (t.phase == TouchPhase.Moved && MoveDelta.magnitude > minMovement && TextureMaine.HitTest (t.position)) {
										// Tracking ends here even when the drag is mostly vertical
										// and nothing changes.
										SwipeID = -1;
										
										if (Mathf.Abs (MoveDelta.x) > Mathf.Abs (MoveDelta.y)) {
						
												if (MoveDelta.x > 0) {
														if (SwipeLevel > 0) {		
																SwipeLevel--;
														}
														Right = false;
										
												} else {
														if (SwipeLevel < 4) {
																SwipeLevel++;
														}
														Left = false;
												}		
										}
								} else if (t.phase == TouchPhase.Stationary || t.phase == TouchPhase.Ended) {
										SwipeID = -1;
								}
						}
				}
	}
}
