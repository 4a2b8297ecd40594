/*
 * Places pickups ahead of the generator object: a magnet, a shield, a gun from gunslist, and
 * unlimited-weapon mode. Each GeneratePlushkaGo call counts one line and spawns every pickup whose
 * randomly drawn wait value matches that count. Spawned objects go into curentFishkalist and their
 * offsets into position_fishka_list. Once count_generated_plushka reaches count_all_plushka, the
 * cycle resets with new waits. Start must run first, since it fills the static lists, Instance and
 * generatorObject.
 */
using UnityEngine;
using System.Collections.Generic;
public class GeneratePlushka : MonoBehaviour {

    public static int Counter_lines = 0;
    public static int count_generated_plushka = 0;
    public static int count_all_plushka = 4;

    /// <summary>
    /// Line numbers at which each pickup appears. SetRandomPos replaces these initial values in
    /// Start.
    /// </summary>
    public static int wait_for_magnit = 1;
    public static int wait_for_shield = 2;
    public static int wait_for_gun = 3;
    public static int wait_for_unlimitedWeaponMode = 1;

    public GameObject magnite;
    public GameObject shealder;
    public GameObject unlimitedWeaponMode;
    public List<GameObject> gunslist;

    public static List<Vector3> position_fishka_list;
   public static List<GameObject> gunslistS;

    public static List<GameObject> curentFishkalist;

    /// <summary>
    /// Grid of spawn offsets from the generator. GenerateVector3 picks one x and one y from it.
    /// </summary>
    public static List<float> XOffsets = new List<float>(){ -3, -1.5f, -0.5f, 1.5f, 3 };
    public static List<float> YOffsets = new List<float>() { 2.5f, 1, 0, -1, -2, -3, -4 };
	
    public static GameObject generatorObject;
    

	// Use this for initialization
	void Start () {
        position_fishka_list = new List<Vector3>();
        generatorObject = this.gameObject;
        gunslistS = gunslist;
        curentFishkalist = new List<GameObject>();
        Instance = this;
        SetRandomPos();
	}

    private static void SetRandomPos()
    {
        // Integer Random.Range gives 1 to 4, so every pickup falls within the first four lines and
        // several may share a line.
        wait_for_magnit = Random.Range(1, 5);
        wait_for_gun = Random.Range(1, 5);
        wait_for_shield = Random.Range(1, 5);
        wait_for_unlimitedWeaponMode = Random.Range(1, 5);

    }
  
    public static GeneratePlushka Instance; 
    public static void GeneratePlushkaGo()
    {
        Counter_lines++;
        
        if (Counter_lines == wait_for_magnit)
        {
            GenerateMagnite();
        }
        if (Counter_lines == wait_for_shield)
        {
            GenerateShealder();
        }
        if (Counter_lines == wait_for_gun)
        {
            GenerateGuns();
        }
        if (Counter_lines == wait_for_unlimitedWeaponMode)
        {
            GenerateUnlimitedWeaponMode();
        }
       
      
        // This check runs after the spawn checks. On a call where the count is already complete,
        // any pickup matching the new line still spawns before the counters and waits reset.
        if(count_generated_plushka == count_all_plushka)
        {
            count_generated_plushka = 0;
            Counter_lines = 0;
            position_fishka_list.Clear();
            SetRandomPos();    
        }
    }
    public static void GenerateGuns()
    { 

        Vector3 position_objects = generatorObject.transform.position;
        Vector3 offset = GenerateVector3();
        position_fishka_list.Add(offset); 

       
        // Picks one of the first three entries of gunslist.
        int index = UnityEngine.Random.RandomRange(0, 3);
        // Pickups sit 1.5 tuke heights above the generator plus the offset. For example, generator
        // y 10, offset y -1 and height 4 give y 15.
        Vector3 pos_spawn = new Vector3(position_objects.x + offset.x, position_objects.y + offset.y + GenerateTukes.HeightBetweenTukesS * 1.5f, 0);

        curentFishkalist.Add(Instantiate(gunslistS[index], pos_spawn, Quaternion.identity) as GameObject);

    }

    public static void GenerateMagnite()
    {

        Vector3 position_objects = generatorObject.transform.position;
        Vector3 offset = GenerateVector3();
        position_fishka_list.Add(offset);


        int index = UnityEngine.Random.RandomRange(0, 3);
        Vector3 pos_spawn = new Vector3(offset.x, position_objects.y + offset.y + GenerateTukes.HeightBetweenTukesS * 1.5f, 0);

        curentFishkalist.Add(Instantiate(Instance.magnite, pos_spawn, Quaternion.identity) as GameObject);

    }

    public static void GenerateShealder()
    {
        

        Vector3 position_objects = generatorObject.transform.position;
        Vector3 offset = GenerateVector3();
        position_fishka_list.Add(offset);


        int index = UnityEngine.Random.RandomRange(0, 3);
        Vector3 pos_spawn = new Vector3(position_objects.x + offset.x, position_objects.y + offset.y + GenerateTukes.HeightBetweenTukesS * 1.5f, 0);

        curentFishkalist.Add(Instantiate(Instance.shealder, pos_spawn, Quaternion.identity) as GameObject);

    }

    public static void GenerateUnlimitedWeaponMode()
    {
        Vector3 position_objects = generatorObject.transform.position;
        Vector3 offset = GenerateVector3();
        position_fishka_list.Add(offset);


        int index = UnityEngine.Random.RandomRange(0, 3);
        Vector3 pos_spawn = new Vector3(offset.x, position_objects.y + offset.y + GenerateTukes.HeightBetweenTukesS * 1.5f, 0);

        curentFishkalist.Add(Instantiate(Instance.unlimitedWeaponMode, pos_spawn, Quaternion.identity) as GameObject);
    }


    private static Vector3 GenerateVector3()
    {
        int i = UnityEngine.Random.RandomRange(0, 5);
        int j = UnityEngine.Random.RandomRange(0, 7);
        Vector2 pos = new Vector2(GeneratePlushka.XOffsets[i], GeneratePlushka.YOffsets[j]);
        // Loops once per stored offset. Each pass on which pos is already stored lifts it another
        // 1.5 tuke heights, so a clash keeps shifting until pos is free or the passes run out.
        foreach (Vector3 item in position_fishka_list)
        {
            if (position_fishka_list.Contains(pos))
            {
                pos = new Vector2(pos.x, pos.y + GenerateTukes.HeightBetweenTukesS * 1.5f);
            }
        }

        return pos;
    }

    public static void ClearFishka()
    {
        foreach (GameObject item in curentFishkalist)
        {
            Destroy(item);
        }
        curentFishkalist.Clear();

        // Marks the count complete so the next GeneratePlushkaGo call resets the counters and
        // draws new waits.
        count_generated_plushka = count_all_plushka;
    }
}
