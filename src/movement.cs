/*
 * Moves this object along its local y axis at Speed units per second each frame, and hit-tests
 * every active touch against the Left and Right GUI textures, checking whether the touch began or
 * ended.
 */
using UnityEngine;

public class movement : MonoBehaviour
{
	public float Speed = 1f;

	public float SpeedMax;

	public GUITexture Left;

	public GUITexture Right;

	public static float timer = 4f;

	public static float timerstart = 4f;

	private void Update()
	{
		// Scaling by deltaTime keeps the speed independent of frame rate.
		base.gameObject.transform.Translate(0f, this.Speed * Time.deltaTime, 0f);
		if (Input.touches.Length > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				if (this.Left.HitTest(Input.GetTouch(i).position))
				{
					if (Input.GetTouch(i).phase == TouchPhase.Began)
					{
					}
					if (Input.GetTouch(i).phase == TouchPhase.Ended)
					{
					}
				}
			}
		}
		if (Input.touches.Length > 0)
		{
			for (int j = 0; j < Input.touchCount; j++)
			{
				if (this.Right.HitTest(Input.GetTouch(j).position))
				{
					if (Input.GetTouch(j).phase == TouchPhase.Began)
					{
					}
					if (Input.GetTouch(j).phase == TouchPhase.Ended)
					{
					}
				}
			}
		}
	}
}
