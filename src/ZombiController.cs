/*
 * Controls one zombie: it takes bullet hits, reacts to the car, stops at "snop" and counts kills
 * into Move's counters, saving them to PlayerPrefs. Down zombies stopped at "snop" wait in the
 * static ZombiesBack list until some zombie leaves "board", when all of them restart at speed 1
 * near Move.enemyS. Kills in the current stage unlock guns at 500, 1000 and 1500. StopZombie and
 * StartZombie freeze or resume every zombie in Move.ZombiesS and EnemyController.ZobbieRunnerList.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZombiController:MonoBehaviour
{

	public bool IsDeaded;

	public TypeZombie type;

	public GameObject life;
	
	public int damage;

	/// <summary>
	/// Each bullet adds 2, so the second hit reaches 4 and kills.
	/// </summary>
	private int damageMax = 4;

	public float speed_zombie = 1f;

	public bool IsContact;

	public bool IsEntered;

	public Vector3 localvector;

	public Vector3 startposition;
	
	public Transform cachedTransform;
	
	public static List<ZombiController> ZombiesBack = new List<ZombiController> ();
	
	// Use this for initialization
	void Start ()
	{
		localvector = gameObject.transform.localPosition;
		startposition = gameObject.transform.position;
		cachedTransform = gameObject.transform;
	}
		
	// Update is called once per frame
	void Update ()
	{
		if (type == TypeZombie.Down) {
			// IsEntered marks a Down zombie at least 0.2 units below its start; OnTriggerStay2D
			// removes only those without it.
			if (startposition.y - cachedTransform.position.y >= 0.2f) {
				IsEntered = true;			
			}
		}
		
		if (type == TypeZombie.Down) {
			// Below the shared destroy marker it leaves both lists before Destroy, so neither
			// keeps a destroyed object.
			if (cachedTransform.position.y < EnemyController.positionForDestroyZombS.position.y) {
				EnemyController.ZobbieRunnerList.Remove (gameObject);
				ZombiesBack.Remove (this);
				Destroy (gameObject);
			}
		}
						
						
	}		

	void OnTriggerEnter2D (Collider2D o)
	{
		if (o.gameObject.tag == "bulled" && !IsDeaded) {
			// Damage goes 0, 2, 4: the first hit shows life sprite 2 and the second kills; the
			// bullet is destroyed either way.
			damage+=2;
			if (damage < damageMax) {
				life.GetComponent<SpriteRenderer> ().sprite = EnemyController.Sprit_Life_listS [damage];
			}
			
			if (damage == damageMax) {
				KilledZombie ();
			}
			Destroy (o.gameObject);
		}
		
		if (o.gameObject.name == "carcar") {
			if (!IsDeaded && EnemyController.IsSetActivateZombS) {
				// With the aura the car kills; otherwise a Down zombie costs a life while more
				// than one remains, and any other case ends the game.
				if (Coll.IsSetAura) {
					KilledZombie ();
				} else if (type == TypeZombie.Down && Coll.heroLifeCounter > 1) {
					if (!Coll.IsSetAura) {
						// With 3 lives, icon 2 is hidden, the count drops to 2 and icon 1 is set
						// active.
						Coll.listLifeS [Coll.heroLifeCounter - 1].SetActive (false);
						Coll.heroLifeCounter--;
						AudioSource.PlayClipAtPoint (EnemyController.list_zombie_heart_human [Random.Range (0, 2)], Vector3.zero);
						StatusBar.statusbarInstance.minuslifeeffect.GetComponent<Animator> ().SetInteger ("pos", 1);
					
						Coll.listLifeS [Coll.heroLifeCounter - 1].SetActive (true);
						if (Coll.heroLifeCounter == 0) {
							Coll.IsPlaingGame = false;
						}
					}
				} else {
					Coll.IsPlaingGame = false;
					speed_zombie = 0f;
					IsContact = true;
					Move.ChickenS.SetActive (false);
				}
			}
		} else if (o.gameObject.name == "snop") {
			speed_zombie = 0f;
			if (type == TypeZombie.Down) {
				// Every zombie stops here, but only Down ones are queued to be sent back.
				ZombiesBack.Add (this);
			}
		}
	}

	void KilledZombie ()
	{
		IsDeaded = true;
		speed_zombie = 0;
		life.SetActive (false);
		gameObject.GetComponent<Animator> ().SetInteger ("pos", 1);
		// zombie_deth_count is the stage count that CompareCountKilledZombie resets;
		// zombie_main_deth_count is the lifetime total checked for achievements.
		Move.zombie_deth_count++;
		Move.zombie_main_deth_count++;
		CompareCountKilledZombie ();
		if (Move.zombie_main_deth_count == 500) {
			ResultController.ReportScoreAchive_500 ();
		} else if (Move.zombie_main_deth_count == 1500) {
			ResultController.ReportScoreAchive_1500 ();
		} else if (Move.zombie_main_deth_count == 2500) {
			ResultController.ReportScoreAchive_2500 ();
		} else if (Move.zombie_main_deth_count == 5000) {
			ResultController.ReportScoreAchive_5000 ();
		} else if (Move.zombie_main_deth_count == 9500) {
			ResultController.ReportScoreAchive_9500 ();
		}


		PlayerPrefs.SetInt ("zombie", Move.zombie_deth_count);
		PlayerPrefs.SetInt ("zombie_main_deth_count", Move.zombie_main_deth_count);
		
	}

	void OnTriggerStay2D (Collider2D o)
	{
		// A zombie still touching "snop" that never got 0.2 units in is removed, from the
		// queue that OnTriggerEnter2D put it in too.
		if (o.gameObject.name == "snop" && !IsEntered && type == TypeZombie.Down) {
			EnemyController.ZobbieRunnerList.Remove (gameObject);
			ZombiesBack.Remove (this);
			Destroy (gameObject);
		}
	}


	void OnTriggerExit2D (Collider2D o)
	{
		if (ZombiesBack.Count != 0 && o.gameObject.name == "board") {
						
			foreach (ZombiController zmb in ZombiesBack) {
				zmb.speed_zombie = 1;
				// Stored local x and z are used as world values, with local y added to enemyS's
				// current height.
				zmb.gameObject.transform.position = new Vector3 (zmb.localvector.x, Move.enemyS.transform.position.y + zmb.localvector.y, zmb.localvector.z);
			}
			ZombiesBack.Clear ();
		}
	}


	//остановка всех зомби на арене
	public static void StopZombie ()
	{
		foreach (GameObject zmb in Move.ZombiesS) {
			ZombiController zomb_cont = zmb.GetComponent<ZombiController> ();
			zomb_cont.speed_zombie = 0;
			
			if (zomb_cont.IsContact == false) {
				zomb_cont.GetComponent<Animator> ().speed = 0;
			}
		}
		// Clearing the queue keeps a later exit from "board" from restarting stopped zombies.
		ZombiesBack.Clear ();
		
		foreach (GameObject Z in EnemyController.ZobbieRunnerList) {
			ZombiController ZCont = Z.GetComponent<ZombiController> ();
			ZCont.speed_zombie = 0f;
			ZCont.GetComponent<Animator> ().speed = 0;
		}
	}
	
	public void DeadZombie ()
	{
		gameObject.SetActive (false);
	}
	
	public void ZombieToStartPosition ()
	{
		gameObject.transform.position = startposition;
	}

	void CompareCountKilledZombie()
	{
		// Reaching a stage target resets the stage count, raises the target, opens a gun and
		// resizes size_one_zomb; e.g. a 1080-wide screen gives 1134 / 1000 = 1.134 for the next
		// stage.
		if(Move.Count_Zombie_Max==500 && Move.zombie_deth_count==500){
			Move.Count_Zombie_Max=1000;
			Move.zombie_deth_count=0;
			PlayerPrefs.SetInt ("zombie", 0);
			weapons.Count_open_guns=2;
			GenerateStarts.size_one_zomb=Screen.width * 1.05f / Move.Count_Zombie_Max;
			Move.SetNewWeapon(TypeGun.Uzy);
			StatusBar.ClearStatusBar();

		}
		if(Move.Count_Zombie_Max==1000 && Move.zombie_deth_count==1000){
			Move.Count_Zombie_Max=1500;
			Move.zombie_deth_count=0;
			PlayerPrefs.SetInt ("zombie", 0);

			GenerateStarts.size_one_zomb=Screen.width * 1.05f / Move.Count_Zombie_Max;
			weapons.Count_open_guns=3;
			Move.SetNewWeapon(TypeGun.Ak);
			StatusBar.ClearStatusBar();

		}
		if(Move.Count_Zombie_Max==1500 && Move.zombie_deth_count>=1500){
			GenerateStarts.IsHidenMinzure=true;
			// A target of -1 keeps every branch here from matching again.
			Move.Count_Zombie_Max=-1;
			PlayerPrefs.SetInt ("IsHidenMinzure", 1);
			weapons.Count_open_guns=4;
			Move.SetNewWeapon(TypeGun.Drb);
			StatusBar.ClearStatusBar();
		}
	}

	internal static void StartZombie ()
	{

		foreach (GameObject zmb in Move.ZombiesS) {
			ZombiController zomb_cont = zmb.GetComponent<ZombiController> ();
			zomb_cont.speed_zombie = 1;
			
			if (zomb_cont.IsContact == false) {
				zomb_cont.GetComponent<Animator> ().speed = 1;
			}
		}
		
		
		foreach (GameObject Z in EnemyController.ZobbieRunnerList) {
			ZombiController ZCont = Z.GetComponent<ZombiController> ();
			ZCont.speed_zombie = 1f;
			ZCont.GetComponent<Animator> ().speed = 1;
		}
	}

}
