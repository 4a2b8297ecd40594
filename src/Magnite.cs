/*
 * Pulls objects tagged "star" toward this object's position while the static IsStarted flag is
 * set. OnTriggerEnter2D records each star that enters the trigger, and Update moves every recorded
 * star a step closer each frame. A star is dropped from tracking once it is within half a unit of
 * this object.
 */
using UnityEngine;
using System.Collections.Generic;


public class Magnite : MonoBehaviour
{
    /// <summary>
    /// Static, so StartMagnite and StopMagnite switch collecting and pulling on or off for every
    /// instance at once.
    /// </summary>
    public static bool IsStarted = false;
    public static int CurrentIndex;
    private  Transform tf ;
	private GameObject v;

	public static int MagniteCount = 0;
	public static int MagniteCountTime = 3;

	public static void StartMagnite()
	{
		IsStarted = true;
	}
	public static void StopMagnite()
	{
		IsStarted = false;
	}

	public static List<Star> starts1 = new List<Star>();
    public static List<GameObject> starts = new List<GameObject>();
    
    void Start()
    {
        tf = gameObject.transform;
	}

    void Update()
    {
		
        if (starts1.Count > 0 && IsStarted)
        {
            for (CurrentIndex = 0; CurrentIndex < starts.Count; CurrentIndex++)
            {
				v = starts[CurrentIndex];
				// The star has arrived once it is inside a 1×1 box centred on this object.
				if (v.transform.position.y <= tf.position.y + 0.5f && v.transform.position.y >= tf.position.y -0.5f 
						&& v.transform.position.x <= tf.position.x + 0.5f && v.transform.position.x >= tf.position.x - 0.5f) {
					starts.RemoveAt(CurrentIndex);
					// Steps the index back so the element that slid into the removed slot is not
					// skipped.
					CurrentIndex--;
				}else {
					if (v.transform.position.y > tf.position.y){
						// Each frame the star covers a fraction Move.speed*deltaTime of the
						// remaining gap. For example, a speed of 5 and a deltaTime of 0.02 close
						// 10% of the gap.
						v.transform.position = new Vector3 (Mathf.Lerp (v.transform.position.x, tf.position.x, Move.speed * Time.deltaTime)
							, Mathf.Lerp (v.transform.position.y, tf.position.y, Move.speed * Time.deltaTime), 0);
					}else{
						// Stars below this object rise four times faster, for example 40% of the
						// gap per frame in the same case.
						v.transform.position = new Vector3 (Mathf.Lerp (v.transform.position.x, tf.position.x, Move.speed * Time.deltaTime)
							, Mathf.Lerp (v.transform.position.y, tf.position.y, 4*Move.speed * Time.deltaTime), 0);
					}
				}
            }            
        }
    }
    
	void OnTriggerEnter2D(Collider2D coll)
    {
        // The Contains check stops a star that re-enters the trigger from being tracked twice.
        if(IsStarted && coll.gameObject.tag == "star" && !starts.Contains(coll.gameObject))
        {
			starts1.Add(new Star(coll.gameObject,coll.gameObject.transform.localPosition));
			starts.Add(coll.gameObject);
        }
    }
}
