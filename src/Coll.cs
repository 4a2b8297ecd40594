/*
 * Runs the player object's collisions, pickups and game-over handling, and publishes its inspector
 * references through static fields. Start copies the aura, the life list and the AudioSource into
 * statics and starts the play clip. Each frame it checks whether the game has stopped and, if so,
 * spawns the finish scene once and stops the zombies. Collisions with objects named "snop" set the
 * Move landing flag and top height. Star triggers record the star, add energy and light the next
 * progress segments, and enemy triggers send Move back to the start.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
[RequireComponent(typeof(AudioSource))]
public class Coll : MonoBehaviour
{

    public static bool IsPlaingGame;
    public static bool IsGeneratedFinishScene;
    public GameObject FinishScene;
    public static GameObject TempFinishScene;
    public int starcount = 0;
    public AudioClip play, pick;
    public static int global_bullet = 2;
    public GameObject aura;
    public static GameObject auraS;
    public static bool IsSetAura;
    public static int AuraCount = 0;
    public static int AuraCountTime = 2;
    public static bool IsUnlimitedWeapon;
    public static int UnlimitedWeaponCount = 0;
    public static int UnlimitedWeaponTime = 4;
    public static int heroLifeCounter = 4;
    public List<GameObject> listLife;
    public static List<GameObject> listLifeS;
    public static AudioSource PlaySource;

    // Use this for initialization
    void Start()
    {
        auraS = aura;
        IsPlaingGame = true;
        audio.clip = play;
        PlaySource = audio;
        audio.Play();
        listLifeS = listLife;

    }

    // Update is called once per frame
    void Update()
    {
        // IsGeneratedFinishScene keeps this branch to one run, so the finish scene is spawned only
        // once per stop.
        if (!IsPlaingGame && !IsGeneratedFinishScene)
        {
            var camera = FindObjectOfType<Camera>();
            // The finish scene goes at the camera's current height with z -10, so it is placed
            // level with the view.
            TempFinishScene = (GameObject)Instantiate(FinishScene, new Vector3(0, camera.transform.position.y, -10), Quaternion.identity);
            ZombiController.StopZombie();
            IsGeneratedFinishScene = true;
        }

    }

    void OnCollisionEnter2D(Collision2D o)
    {

        if (o.gameObject.name == "snop")
        {
            // Compares the other object's bottom edge (centre y minus half its renderer height)
            // with a point 0.25 below this object. For example, a snop at y 2 with height 2 has
            // its bottom at 1, and a player at 1.5 gives 1.25, so the flag is set.
            if (o.transform.position.y - o.gameObject.renderer.bounds.size.y / 2 < gameObject.transform.position.y - 0.25f)
            {
                Move.IsInCollider = true;
            }
            // Stores the other object's top edge: with the same numbers, 2 + 1 = 3.
            Move.pTop = (o.transform.position.y + o.gameObject.renderer.bounds.size.y / 2);
        }
    }

    void OnCollisionExit2D(Collision2D o)
    {
        // The flag is cleared on any exit, whatever object is left.
        Move.IsInCollider = false;
    }
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "star")
        {
            // A star is stored with its local position only on its first pickup, and only while
            // the magnet is off.
            if (!GenerateStarts.starts.Contains(coll.gameObject) && !Magnite.IsStarted)
            {
                GenerateStarts.starts1.Add((new Star(coll.gameObject, coll.gameObject.transform.localPosition)));
                GenerateStarts.starts.Add(coll.gameObject);
            }
            AudioSource.PlayClipAtPoint(pick, Vector3.zero);
            starcount += 1;
            if (Magnite.IsStarted) { coll.gameObject.SetActive(false); }
            // The check only blocks adding once Energy has reached the cap, so one pickup can
            // overshoot it: 9 with max 10 and a bullet value of 2 gives 11.
            if(Move.Energy < Move.EnergyMax){
                Move.Energy += global_bullet;
            }
            // Finds the first inactive segment and stops there. Below index 13 a star lights two
            // segments, and from 13 on it lights one.
            for (int i = 0; i < ProgressBar.puliS.Count; i++)
            {
                if (!ProgressBar.puliS[i].active)
                {
                    if (i < 13)
                    {
                        ProgressBar.puliS[i].SetActive(true);
                        ProgressBar.puliS[i + 1].SetActive(true);
                    }
                    else{
                        ProgressBar.puliS[i].SetActive(true);

                    }
                    break;
                }

            }
        }
        else if (coll.gameObject.tag == "enemy" )
        {
            Move.GoToStartPositionEndRoad();
        }
    }

    void OnGUI()
    {
    }

}
