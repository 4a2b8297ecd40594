/*
 * Spawns runner zombies one tuke height ahead of the hero, moves them every frame and removes
 * them, and resets the zombies listed in Move.ZombiesS. GenerateZombiesRunners adds each new
 * runner to ZobbieRunnerList, Update moves each listed runner, and ClearZombieRunners destroys the
 * runners and empties the list. A car entering this object's trigger ends play and freezes the
 * chicken animator.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Static fields mirror the inspector fields so the static spawn methods can use them; Start must
/// run before GenerateZombiesRunners.
/// </summary>
public class EnemyController : MonoBehaviour {


    public static int count_ZombieS;

     public GameObject ZobbieRunner1;
     public GameObject ZobbieRunner2;

     public static GameObject ZobbieRunner1S;
     public static GameObject ZobbieRunner2S;


     public List<Sprite> Sprit_Life_list;
     public static List<Sprite> Sprit_Life_listS;

     public static List<GameObject> ZobbieRunnerList;

     /// <summary>
     /// Five candidate x values. Each call copies them into temp_positions_zombies and draws from
     /// the copy.
     /// </summary>
     public static List<float> positions_zombies = new List<float>() {-3.2f,-1.6f,0,2f,3.4f };

     public static List<float> temp_positions_zombies = new List<float>();

     public Transform positionForDestroyZomb;
     public static Transform positionForDestroyZombS;
    public static bool IsSetActivateZombS;

     public bool IsSetActivateZomb;



     // Use this for initialization
    void Start()
    {
        IsSetActivateZombS = IsSetActivateZomb;
        ZobbieRunner1S = ZobbieRunner1;
        ZobbieRunner2S = ZobbieRunner2;
        positionForDestroyZombS = positionForDestroyZomb;
        // GenerateZombiesRunners overwrites this on every call, so the inspector count only holds
        // until the first spawn.
        count_ZombieS = count_Zombie;
        ZobbieRunnerList = new List<GameObject>();
        Sprit_Life_listS = Sprit_Life_list;
        list_zombie_heart_human.Add(zombie_heart_human_1);
        list_zombie_heart_human.Add(zombie_heart_human_2);
    }

    // Update is called once per frame
    void Update()
    {
        foreach (GameObject zombie in ZobbieRunnerList)
        {
            float speed_zombie = zombie.GetComponent<ZombiController>().speed_zombie;
            if (speed_zombie != 0)
            {
                // Distance per frame scales with the player's Move.speed. For example, Move.speed
                // 12 and speed_zombie 1 give 2 units a second along the zombie's own y axis. A
                // zero speed_zombie leaves the runner still.
                zombie.transform.Translate(0, Move.speed / 6 * Time.deltaTime * speed_zombie, 0);
            }
        }
    }



    void OnTriggerEnter2D(Collider2D coll)
    {

        if (coll.gameObject.name == "carcar")
        {

            Coll.IsPlaingGame = false;
            Move.chickenanimator.speed = 0;
        }

    }

    public int count_Zombie = 1;
    public static void GenerateZombiesRunners(Vector3 hero_position)
    {
        foreach (float item in positions_zombies)
        {
            temp_positions_zombies.Add(item); 

        }
        // Random.Range on ints excludes the upper bound, so one or two runners spawn per call.
        count_ZombieS = Random.Range(1, 3);
        for (int i = 0; i < count_ZombieS; i++)
        {
           int is_left = Random.Range(0, 2);//если 0 - спавнится слева
            int index = Random.Range(0, temp_positions_zombies.Count);
            float number_of_position = Random.Range(-3.2f, 3.4f);
            GameObject link;
            if (is_left == 1)
            {

                // Runners appear one HeightBetweenTukesS above the hero, at a random x between
                // -3.2 and 3.4.
                Vector3 pos = new Vector3(number_of_position, hero_position.y + GenerateTukes.HeightBetweenTukesS, hero_position.z);
                link = Instantiate(ZobbieRunner1S, pos, new Quaternion(180, 0,0,0)) as GameObject;
            }
            else
            {
                Vector3 pos = new Vector3(number_of_position, hero_position.y + GenerateTukes.HeightBetweenTukesS, hero_position.z);
                link = Instantiate(ZobbieRunner2S, pos, new Quaternion(180, 0,0,0)) as GameObject;
            }
            ZobbieRunnerList.Add(link);
            // One copied position is removed per runner. With at most two runners and five copies,
            // the random index stays in range.
            temp_positions_zombies.RemoveAt(index);
        }
        temp_positions_zombies.Clear();
    }

    public static void ClearZombieRunners()
    {
        foreach (GameObject zombie in ZobbieRunnerList)
        {
            Destroy(zombie);
        }
        // The list is emptied after destroying, so Update no longer iterates these runners.
        ZobbieRunnerList.Clear();
    }

    public static void SetStartPositionZombies()
    {
        // Puts every zombie in Move.ZombiesS back at its start spot, with movement speed and
        // animation speed reset to 1.
        foreach (var item in Move.ZombiesS)
        {
            ZombiController zombie = item.GetComponent<ZombiController>();
            zombie.ZombieToStartPosition();
            zombie.speed_zombie = 1;
            item.GetComponent<Animator>().speed = 1;
        }
    }

    public AudioClip zombie_heart_human_1;
    public AudioClip zombie_heart_human_2;

    public static List<AudioClip> list_zombie_heart_human = new List<AudioClip>();
}
