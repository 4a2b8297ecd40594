/*
 * Places obstacle groups from a pool of nine, three per batch, ahead of the car, and fills each
 * group's "snop" children with random car prefabs. Start copies the inspector Cars list and
 * spacing into statics, registers the instance and builds the car sprites at once, so CarsS is set
 * before GenereteSpritesForCar reads it. GenerateTukesList places the first batch relative to the
 * car and later batches above the last placed group, rotating the slot positions of each reused
 * group. ClearAllTukes hides everything and empties the tracking lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GenerateTukes : MonoBehaviour
{
    public static int TukesGenerationCount = 0;
    public float HeightBetweenTukes = 5.0f;
    public List<GameObject> tukeslist;
    private System.Random random;
    public bool IsGenerateCollider;
    public List<GameObject> currentTukeslist, tempCurrentTukeslist;
    public static GenerateTukes IGenerateTukes;
    public static float HeightBetweenTukesS;
    public static GenerateTukes InstanceGenerateTukes;
    public List<GameObject> Cars;
    public static List<GameObject> CarsS;

    private void Start()
    {
        currentTukeslist = new List<GameObject>();
        tempCurrentTukeslist = new List<GameObject>();
        CarsS = Cars;
        HeightBetweenTukesS = HeightBetweenTukes;
        IGenerateTukes = this;
        random = new System.Random();
        InstanceGenerateTukes = this;
        GenereteTukies();
    }

    private void Update()
    {
    }

    public void GenerateTukesList()
    {
        var carY = Move.carS.transform.position.y;
        // Shuffled indices 0 to 8, so tukeslist needs at least nine entries.
        var RndList = Enumerable.Range(0, 9).OrderBy(n => random.Next()).ToArray();
        if (TukesGenerationCount == 0)
        {
            for (int j = 0; j < 3; j++)
            {
                // With the default spacing of 5, groups go to carY + 10, + 15 and + 20; each keeps
                // its own z.
                tukeslist[RndList[j]].transform.position = new Vector3(0, carY + 10 + HeightBetweenTukes * j, tukeslist[RndList[j]].transform.position.z);
                tukeslist[RndList[j]].SetActive(true);
                currentTukeslist.Add(tukeslist[RndList[j]]);
                tempCurrentTukeslist.Add(tukeslist[RndList[j]]);
            }
        }
        else
        {
            // Later groups go to topY + spacing times 1, 2 and 3, taking unused pool objects in
            // shuffled order; a slot with no unused object is skipped.
            var topY = currentTukeslist[currentTukeslist.Count - 1].transform.position.y;
            for (int j = 1; j < 4; j++)
            {
                foreach (int temp in RndList)
                {
                    GameObject obj = tukeslist[temp];
                    if (!currentTukeslist.Contains(obj))
                    {
                        ChangePositionForTukes(obj);
                        obj.transform.position = new Vector3(0, topY + HeightBetweenTukes * j, obj.transform.position.z);
                        obj.SetActive(true);
                        currentTukeslist.Add(obj);
                        tempCurrentTukeslist.Add(obj);
                        break;
                    }
                }
            }
        }
        TukesGenerationCount++;
    }


    public void ClearAllTukes()
    {
        // Hiding the whole pool also covers both tracking lists; TukesGenerationCount is left as
        // is.
        foreach (GameObject g in tukeslist)
        {
            g.SetActive(false);
        }

        foreach (GameObject g in currentTukeslist)
        {
            g.SetActive(false);
        }
        currentTukeslist.Clear();

        foreach (GameObject g in tempCurrentTukeslist)
        {
            g.SetActive(false);
        }
        tempCurrentTukeslist.Clear();
    }



    public void GenereteTukies()
    {
        foreach (GameObject tuke in tukeslist)
        {
            GenereteSpritesForCar(tuke);
        }
    }

    public void GenereteCollidersForTukes()
    {
        foreach (GameObject tuke in tukeslist)
        {
            for (int i = 0; i < tuke.transform.childCount; i++)
            {
                GameObject v = tuke.transform.GetChild(i).gameObject;
                // The null check means repeated calls add at most one collider per "snop" child.
                if (v.name == "snop" && v.GetComponent<PolygonCollider2D>() == null)
                {
                    v.AddComponent<PolygonCollider2D>();
                }
            }
        }
    }

    public void ChangePositionForTukes(GameObject t)
    {
        List<GameObject> childs = new List<GameObject>();
        for (int i = 0; i < t.transform.childCount; i++)
        {
            GameObject v = t.transform.GetChild(i).gameObject;
            if (v.name == "snop")
            {
                childs.Add(v);
            }
        }

        // Rotates positions: the first slot takes the second's, the second takes the third's, and
        // the third takes the first's old one. Needs at least three direct "snop" children; any
        // further ones stay put.
        var temp_position = childs[0].transform.position;
        childs[0].transform.position = childs[1].transform.position;
        childs[1].transform.position = childs[2].transform.position;
        childs[2].transform.position = temp_position;
    }
 

    public void GenereteSpritesForCar(GameObject g)
    {
        for (int i = 0; i < g.transform.childCount; i++)
        {
            GameObject v = g.transform.GetChild(i).gameObject;
            if (v.name == "snop")
            {
                // The integer Random.Range excludes its maximum, so any car index from 0 to Count
                // - 1 can be picked.
                GameObject carPrefab = CarsS[UnityEngine.Random.Range(0, CarsS.Count)];
                var newCar = Instantiate(carPrefab) as GameObject;
                newCar.transform.parent = v.transform;
                // The instance is a grandchild, so the loops here, which scan only direct
                // children, never count it as a slot.
                newCar.name = "snop";
                newCar.transform.localPosition = new Vector3(0, 0, 0);
                // Integer Range gives a whole-degree tilt from -20 to 19.
                newCar.transform.Rotate(new Vector3(0, 0, UnityEngine.Random.Range(-20, 20)));
                newCar.AddComponent<Snop>();
            }
        }
    }

}
