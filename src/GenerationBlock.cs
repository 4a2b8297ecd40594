/*
 * Extends the level when something enters its trigger. Start records Block0's height once. Each
 * trigger spawns nine blocks drawn from Block[0..9] at 20-unit steps above that height, then
 * another Block0 200 above it. For example, with Block0 at y 204, the blocks land at 224 through
 * 384 and the new Block0 lands at 404. Block needs at least ten entries.
 */
using UnityEngine;

public class GenerationBlock : MonoBehaviour {

	public GameObject[] Block;
    public GameObject Block0;
    private float position;
    void Start()
    {
        position = Block0.transform.position.y;
    }
	void OnTriggerEnter(){
        Instantiate(Block[Random.Range(0, 10)], new Vector3(0, position + 20, 0), new Quaternion(0, 0, 180, 180));
        Instantiate(Block[Random.Range(0, 10)], new Vector3(0, position + 40, 0), new Quaternion(0, 0, 180, 180));
        Instantiate(Block[Random.Range(0, 10)], new Vector3(0, position + 60, 0), new Quaternion(0, 0, 180, 180));
	    Instantiate(Block[Random.Range(0, 10)], new Vector3(0,position + 80, 0), new Quaternion(0, 0, 180, 180));
		Instantiate(Block[Random.Range(0, 10)], new Vector3(0,position + 100, 0), new Quaternion(0, 0, 180, 180));
		Instantiate(Block[Random.Range(0, 10)], new Vector3(0,position + 120, 0), new Quaternion(0, 0, 180, 180));
		Instantiate(Block[Random.Range(0, 10)], new Vector3(0,position + 140, 0), new Quaternion(0, 0, 180, 180));
		Instantiate(Block[Random.Range(0, 10)], new Vector3(0,position + 160, 0), new Quaternion(0, 0, 180, 180));
        Instantiate(Block[Random.Range(0, 10)], new Vector3(0, position + 180, 0), new Quaternion(0, 0, 180, 180));
        Instantiate(Block0, new Vector3(0, position + 200, 0), new Quaternion(0, 0, 180, 180));
	}
}
