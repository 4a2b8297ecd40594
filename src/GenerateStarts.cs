/*
 * Places star groups from a pool ahead of the car in batches of three, moves collected stars
 * toward a target point and draws a two-texture progress bar. GenerateStartList takes pool objects
 * in shuffled order. The first batch is stacked above the car and later batches above the last
 * placed group. ClearAllStars hides placed groups, empties the tracking lists and puts stars back
 * at their saved local positions. The static starts and starts1 lists are shared with other code;
 * Update animates starts only while starts1 is non-empty. Start must run before generation,
 * because it creates the random source and currentStartslist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GenerateStarts : MonoBehaviour
{
    /// <summary>
    /// Stars paired with their saved local position; SetStartPositionAllStars restores them and
    /// swaps in a new empty list.
    /// </summary>
    public static List<Star> starts1 = new List<Star>();
    /// <summary>
    /// Star objects flying toward end_position; an entry is removed once it arrives.
    /// </summary>
    public static List<GameObject> starts = new List<GameObject>();
    /// <summary>
    /// Read from PlayerPrefs as 0 or 1 in Start; when true, OnGUI draws no bar.
    /// </summary>
    public static bool IsHidenMinzure;
    public float count;
    /// <summary>
    /// Bar fill height per unit of Move.zombie_deth_count.
    /// </summary>
    public static float size_one_zomb;
    public Texture2D progressBarEmpty;
    public Texture2D progressBarFull;
    /// <summary>
    /// Static, so it keeps counting across calls until reset elsewhere; zero selects placement
    /// relative to the car.
    /// </summary>
    public static int StartsGenerationCount;

    /// <summary>
    /// Indices 0 to 4 are drawn from this pool, so it needs at least five entries.
    /// </summary>
    public List<GameObject> startslist;
    /// <summary>
    /// Groups placed since the last clear, in placement order; the last one is the highest and is
    /// the base for the next batch.
    /// </summary>
    public List<GameObject> currentStartslist;
    public List<GameObject> TempCurrentStartslist;
    public float HeightBettwenStarts;
    private System.Random random;
    public static GenerateStarts InstanceGenerateStarts;
    public Transform end_position;
    private Vector2 pos = new Vector2(Screen.width / 1.15f, Screen.height / 8.3f);
    private Vector2 size = new Vector2(Screen.width * 0.05f, Screen.width * 1.07f);
    /// <summary>
    /// Bottom edge for the full bar: the empty bar's top plus its height, less half a percent of
    /// screen height.
    /// </summary>
    private Vector2 pos1 = new Vector2(Screen.width / 1.15f, Screen.height / 8.3f + Screen.width * 1.07f - Screen.height * 0.005f);
    private Vector2 size1 = new Vector2(Screen.width * 0.05f, Screen.width * 1.07f);

    private void Start()
    {
        InstanceGenerateStarts = this;
        random = new System.Random();
        currentStartslist = new List<GameObject>();
        IsHidenMinzure = Convert.ToBoolean(PlayerPrefs.GetInt("IsHidenMinzure"));
    }

    public void GenerateStartList()
    {
        SetStartPositionAllStarsMagnite();
        SetStartPositionAllStars();

        var carY = Move.carS.transform.position.y;
        // Ordering by random keys gives a random permutation of 0 to 4, for example 3, 0, 4, 1, 2.
        var RndList = Enumerable.Range(0, 5).OrderBy(n => random.Next()).ToArray();

        if (StartsGenerationCount == 0)
        {
            for (int j = 1; j < 4; j++)
            {
                // With carY 0 and HeightBettwenStarts 10, the three groups land at 18, 28 and 38.
                startslist[RndList[j - 1]].transform.position = new Vector3(0, carY + 8 + HeightBettwenStarts * j, 1);
                startslist[RndList[j - 1]].SetActive(true);
                currentStartslist.Add(startslist[RndList[j - 1]]);
                TempCurrentStartslist.Add(startslist[RndList[j - 1]]);
            }
        }
        else
        {
            // With topY 38 and spacing 10, the new groups go to 48, 58 and 68.
            var topY = currentStartslist[currentStartslist.Count - 1].transform.position.y;
            for (int j = 1; j < 4; j++)
            {
                // Takes the first shuffled object not already placed; if every pool object is in
                // currentStartslist, this slot places nothing.
                foreach (int temp in RndList)
                {
                    GameObject obj = startslist[temp];
                    if (!currentStartslist.Contains(obj))
                    {
                        obj.transform.position = new Vector3(0, topY + HeightBettwenStarts * j, 1);
                        obj.SetActive(true);
                        SetActiveAllChildren(obj, true);
                        currentStartslist.Add(obj);
                        TempCurrentStartslist.Add(obj);
                        break;
                    }
                }
            }
        }
        StartsGenerationCount++;
    }

    private void DebagLog()
    {
        Debug.Log(string.Empty);
        Debug.Log("currentStartslist");
        foreach (GameObject g in currentStartslist)
        {
            Debug.Log(g.name);
        }
        Debug.Log(string.Empty);
        Debug.Log("TempCurrentStartslist");
        foreach (GameObject g in TempCurrentStartslist)
        {
            Debug.Log(g.name);
        }
        Debug.Log(string.Empty);
        Debug.Log("startslist");
        foreach (GameObject g in startslist)
        {
            Debug.Log(g.name);
        }
    }

    private void Update()
    {
        if (starts1.Count > 0)
        {
            // The i-- after RemoveAt keeps the element that shifts into slot i from being skipped.
            for (int i = 0; i < starts.Count; i++)
            {
                GameObject obj = starts[i];
                // Arrival means within 0.5 units of end_position on both x and y.
                if (obj.transform.position.y <= end_position.position.y + 0.5f && obj.transform.position.y >= end_position.position.y - 0.5f && obj.transform.position.x <= end_position.position.x + 0.5f && obj.transform.position.x >= end_position.position.x - 0.5f)
                {
                    starts.RemoveAt(i);
                    i--;
                    continue;
                }
                if (obj.transform.position.y > end_position.position.y)
                {
                     
                    // Lerp fraction Move.speed * deltaTime / 10: speed 10 at 0.02 s closes 2
                    // percent of the gap per frame; z is forced to 0.
                    obj.transform.position = new Vector3(Mathf.Lerp(obj.transform.position.x, end_position.position.x, Move.speed * Time.deltaTime / 10.0f), Mathf.Lerp(obj.transform.position.y, end_position.position.y, Move.speed * Time.deltaTime / 10.0f), 0);

                }
                else
                {
                    // Below the target, y closes four times faster than x.
                    obj.transform.position = new Vector3(Mathf.Lerp(obj.transform.position.x, end_position.position.x, Move.speed * Time.deltaTime / 10.0f), 
                        Mathf.Lerp(obj.transform.position.y, end_position.position.y, 4 *Move.speed * Time.deltaTime / 10.0f), 0);
                }
               
            }
        }
    }

    private void OnGUI()
    {
        if (Coll.IsPlaingGame && !IsHidenMinzure)
        {
            // Fill height is size_one_zomb times the count, grown upward from pos1.y; for example,
            // 5 and 10 draw a 50-pixel strip. The empty texture is drawn afterward, so it is drawn
            // over the fill.
            GUI.DrawTexture(new Rect(pos1.x, pos1.y - size_one_zomb * Move.zombie_deth_count, size1.x, size_one_zomb * Move.zombie_deth_count), progressBarFull);
            GUI.DrawTexture(new Rect(pos.x, pos.y, size.x, size.y), progressBarEmpty);
        }
    }

    private void SetActiveAllChildren(GameObject v, bool flag)
    {
        for (int i = 0; i < v.transform.childCount; i++)
        {
            v.transform.GetChild(i).gameObject.SetActive(true);
        }
    }

    public void ClearAllStars()
    {
        // Child objects of every pool object are turned back on before placed groups are hidden;
        // both lists hold the same objects.
        foreach (GameObject g in startslist)
        {
            SetActiveAllChildren(g, true);
        }

        foreach (GameObject g in currentStartslist)
        {
            g.SetActive(false);
        }
        foreach (GameObject g in TempCurrentStartslist)
        {
            g.SetActive(false);
        }
        TempCurrentStartslist.Clear();
        currentStartslist.Clear();

        SetStartPositionAllStarsMagnite();
        SetStartPositionAllStars();
    }

    private static void SetStartPositionAllStarsMagnite()
    {
        // Moves stars tracked by Magnite back, then replaces both lists, so stars in flight stop
        // being animated.
        foreach (Star star in Magnite.starts1)
        {
            star.star.transform.localPosition = star.vector;
        }
        Magnite.starts1 = new List<Star>();
        Magnite.starts = new List<GameObject>();
    }

    private static void SetStartPositionAllStars()
    {
        foreach (Star star in starts1)
        {
            star.star.transform.localPosition = star.vector;
        }
        GenerateStarts.starts1 = new List<Star>();
        GenerateStarts.starts = new List<GameObject>();
    }
}
