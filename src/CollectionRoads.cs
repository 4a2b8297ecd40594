/*
 * Lays out sixteen road segments along y in 13-unit steps and shuffles which middle segments are
 * used and in what order. Start caches the list statically and builds three star groups for each
 * road not named start or end. It hides them all and then calls GenerateRoad. Each layout hides
 * every group, moves magnet-shifted stars back to their stored positions and shows one random
 * group per road. It also reactivates disposed stars and parks roads 1–15 at x -20 before placing
 * the chosen ones. Update tints each of the first sixteen road sprites with the shared colour from
 * GetTexture.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
public class CollectionRoads : MonoBehaviour {

    private static System.Random random;
    private static System.Random r = new System.Random();
    public List<GameObject> roads;
    public static List<GameObject> Roads;
    public static List<StarGroup> startsmini;
    public static List<GameObject> disposedstarts;
    public static List<Star> AllStarts;
    
    private SpriteRenderer[] meshes;
	// Use this for initialization
	void Start () {
        Roads = roads;
        AllStarts = new List<Star>();
        startsmini = new List<StarGroup>();
        random = new System.Random();
        disposedstarts = new List<GameObject>();
        meshes = new SpriteRenderer[16];
        for (int i = 0; i < 16; i++)
            meshes[i] = Roads[i].GetComponent<SpriteRenderer>();
        foreach (GameObject road in Roads)
        {
            if (road.name != "start" && road.name != "end")
            {
                // The groups are added in triples per road (star1, star2, star3), and
                // SetActiveStars relies on this order.
                startsmini.Add(new StarGroup(GameObject.Find("collection/" + road.name + "/star1"), "star1", road.name));
                GameObject.Find("collection/" + road.name + "/star1").SetActive(false);
                startsmini.Add(new StarGroup(GameObject.Find("collection/" + road.name + "/star2"), "star2", road.name));
                GameObject.Find("collection/" + road.name + "/star2").SetActive(false);
                startsmini.Add(new StarGroup(GameObject.Find("collection/" + road.name + "/star3"), "star3", road.name));
                GameObject.Find("collection/" + road.name + "/star3").SetActive(false);
            }

        }
        GenerateRoad();
	}
    private static void SetActiveStars()
    {
        SetStartPositionAllStars();
        // Stepping by three and adding r.Next(0, 3) picks one offset from 0 to 2, so exactly one
        // of each road's three groups is shown.
        for (int i = 0; i < startsmini.Count;i=i+3)
        {
            var j = r.Next(0, 3);
            startsmini[i + j].stargroup.SetActive(true);
        }
        if (disposedstarts.Count > 0)
        {
            foreach (var star in disposedstarts)
            {
                star.SetActive(true);
            }
        }
        disposedstarts = new List<GameObject>();
    }
    private static void SetAllActiveFalse()
    {
        foreach (StarGroup group in startsmini)
        {
            group.stargroup.SetActive(false);
        }
    }
    private static void SetStartPositionAllStars()
    {
        foreach (Star star in Magnite.starts1)
        {
            star.star.transform.localPosition = star.vector;
        }
        // After the positions are restored, the lists are replaced so the same stars are not
        // restored again.
        Magnite.starts1 = new List<Star>();
        Magnite.starts = new List<GameObject>();
    }
    public static void GenerateRoad()
    {

        SetAllActiveFalse();
        SetActiveStars();
        // Parking every road first means any road not placed below stays off to the side at x -20.
        SetNullPosition();
        // Both arrays are shuffled orders of 1–5. Roads 1–5 take y 13 to 65 in the order of a, and
        // roads 6–10 take y 78 to 130 in the order of b. For example, if a starts {3, 1}, road 3
        // goes to y 13 and road 1 to y 26. Roads 11–14 stay parked.
        var a = Enumerable.Range(1, 5).OrderBy(n => random.Next()).ToArray();
        var b = Enumerable.Range(1, 5).OrderBy(n => random.Next()).ToArray(); 

        Roads[0].transform.position = new Vector3(0, 0, 1);

        for (int i = 0; i < 5; i++)
        {
            var q = a[i];
            Roads[q].transform.position = new Vector3(0, i * 13 + 13, 1);
        }

        for (int i = 0; i < 5; i++)
        {
            var q = b[i];
            Roads[q + 5].transform.position = new Vector3(0, 78 + i * 13, 1);
        }
        // The last road always sits at y 143, directly after the tenth slot.
        Roads[15].transform.position = new Vector3(0, 13 * 11, 1);
    }
    public static void GenerateRoadTen()
    {
        SetAllActiveFalse();
        SetActiveStars();
        SetNullPosition();
        // Shuffles 1–14 but uses only entries a[1] to a[10], placing ten of those roads at y 13 to
        // 130. The rest stay parked.
        var a = Enumerable.Range(1, 14).OrderBy(n => random.Next()).ToArray();

        Roads[0].transform.position = new Vector3(0, 0, 1);
        for (int i = 1; i < 11; i++)
        {
            var q = a[i];
            Roads[q].transform.position = new Vector3(0, i * 13, 1);
        }
        Roads[15].transform.position = new Vector3(0, 13 * 11, 1);
    }
    public static void SetNullPosition()
    {
        for (int i = 1; i < 16; i ++)
            Roads[i].transform.position = new Vector3(-20, 0, 1);
    }
    void Update(){
        foreach (var m in meshes)
            m.color = GetTexture.CurrentColor;
    } 

}
