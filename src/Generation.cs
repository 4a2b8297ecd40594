/*
 * Builds the initial level when it starts. Awake hides all three backgrounds, and Start then turns
 * on one of them, chosen at random; the integer Random.Range excludes its upper bound, so the
 * choice is 0, 1 or 2. Start stacks Block0 at y 4, then nine blocks drawn from Block[0..4] at y 24
 * to 184 in steps of 20, then Block0 again at y 204. Block therefore needs at least five entries.
 */
using UnityEngine;

public class Generation : MonoBehaviour {

    public GameObject Block0;
    public GameObject[] Block;
    public int SelectedBackground;
    public GameObject Background0, Background1, Background2;
	// Use this for initialization
    void Awake()
    {
        Background0.SetActive(false);
        Background1.SetActive(false);
        Background2.SetActive(false);

    }
	void Start () {
        SelectedBackground = Random.Range(0,3);
        if (SelectedBackground == 0) { Background0.SetActive(true); }
        if (SelectedBackground == 1) { Background1.SetActive(true); }
        if (SelectedBackground == 2) { Background2.SetActive(true); }
        Instantiate(Block0, new Vector3(0, 4, 0), new Quaternion(0, 0, 180, 180));

		Instantiate(Block[Random.Range(0, 5)], new Vector3(0, 24, 0), new Quaternion(0, 0, 180, 180));
		Instantiate(Block[Random.Range(0, 5)], new Vector3(0, 44, 0), new Quaternion(0, 0, 180, 180));
		Instantiate(Block[Random.Range(0, 5)], new Vector3(0, 64, 0), new Quaternion(0, 0, 180, 180));
		Instantiate(Block[Random.Range(0, 5)], new Vector3(0, 84, 0), new Quaternion(0, 0, 180, 180));
		Instantiate(Block[Random.Range(0, 5)], new Vector3(0, 104, 0), new Quaternion(0, 0, 180, 180));
		Instantiate(Block[Random.Range(0, 5)], new Vector3(0, 124, 0), new Quaternion(0, 0, 180, 180));
		Instantiate(Block[Random.Range(0, 5)], new Vector3(0, 144, 0), new Quaternion(0, 0, 180, 180));
		Instantiate(Block[Random.Range(0, 5)], new Vector3(0, 164, 0), new Quaternion(0, 0, 180, 180));
		Instantiate(Block[Random.Range(0, 5)], new Vector3(0, 184, 0), new Quaternion(0, 0, 180, 180));
        Instantiate(Block0, new Vector3(0, 204, 0), new Quaternion(0, 0, 180, 180));
    }
	
}
