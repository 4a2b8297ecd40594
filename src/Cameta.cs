using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Every StartTimeForCameta seconds, spawns a comet 30 units to one side and 40 above this object,
/// flying diagonally down.
/// </summary>
public class Cameta : MonoBehaviour {

    public GameObject CametaObject;
    GameObject currentcameta;
    /// <summary>
    /// X and Y hold the current comet's direction; side picks where the next comet comes from.
    /// </summary>
    int X, Y, side;
    float CametaXApper;
    public int StartTimeForCameta = 5;//каждые сколько секунд начинается создание камет
    public int DistancLifeCameta = 50;//дистанция перед уничтожением
    public float SpeedOfCameta = 2;//скорость кометы
	// Use this for initialization

	void Start () {
        StartCoroutine(SpawnComets());
	}
	
	// Update is called once per frame
	void Update () {

        if (currentcameta != null)
        {
            // Velocity is (X, Y) times SpeedOfCameta per second, e.g. (20, -20) * 2 moves 40 units
            // per second on each axis.
            currentcameta.transform.position += new Vector3(X, Y) * Time.deltaTime * SpeedOfCameta;
            // Only horizontal distance from the spawn x is measured against DistancLifeCameta.
            if (Mathf.Abs(CametaXApper - currentcameta.transform.position.x) >= DistancLifeCameta)
            {
                // Gives 1 to 4. Even values spawn from the left moving right, odd ones from the
                // right moving left.
                side = Random.Range(1, 5);
                Destroy(currentcameta);
                
            }
        }
	}

    IEnumerator SpawnComets()
    {
        while (true)
        {
            yield return new WaitForSeconds(StartTimeForCameta);
            // side starts at 0, so the first comet comes from the left.
            if (side %2 == 0)
                CametaFromLeft();
            else
                CametaFromRight();
        }
    }


    void CametaFromLeft()
    {
        X = Random.Range(15, 30);
        Y = Random.Range(-30, -15);
        CametaXApper = this.transform.position.x - 30;
        currentcameta = Instantiate(CametaObject, new Vector3(CametaXApper, this.transform.position.y + 40, -2),
           new Quaternion()) as GameObject;
    }

    void CametaFromRight()
    {
        X = Random.Range(-30, -15);
        Y = Random.Range(-30, -15);
        CametaXApper = this.transform.position.x + 30;
        currentcameta = Instantiate(CametaObject, new Vector3(CametaXApper, this.transform.position.y + 40, -2),
           new Quaternion()) as GameObject;
    }


}
