/*
 * Fires bullets upward from Move.carS on a press and spends ammo icons, handling four weapon
 * kinds. Update turns a mouse press during play into one shot: if the first ammo icon is active,
 * it dispatches on Move.CurrentTypeGuns; otherwise it plays a misfire sound and sets the chicken
 * pose. Uzi and AK bursts are paced by two 100 ms System.Timers timers whose Elapsed handlers only
 * set static flags, which Update polls, so bullets are spawned from Update. When the current gun
 * differs from Move.TypeGuns, it counts as temporary: three presses fire without spending ammo,
 * and the fourth reverts to Move.TypeGuns.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using UnityEngine;

public class shooting : MonoBehaviour
{
	public int speed = 300;

	public Transform bullet;

	public int Force = 50;

	public int lifetime = 10;

	/// <summary>
	/// Set by a mouse press and cleared at the end of the same Update, so each press is handled
	/// once.
	/// </summary>
	public static bool IsShooting;

	/// <summary>
	/// Raised from the uzi timer's Elapsed handler; Update consumes it and clears it.
	/// </summary>
	public static bool IsShootingUzi;

	public static bool IsShootingAk;

	/// <summary>
	/// Counts presses made with a temporary weapon; uzi, AK and Drb share it, and it is reset to 0
	/// when the weapon reverts.
	/// </summary>
	public static int shoots;

	/// <summary>
	/// Extra burst bullets fired since the last press; each press with ammo resets it to 0.
	/// </summary>
	public static int countBullet = 0;

	/// <summary>
	/// AutoReset defaults to true, so Elapsed keeps firing every 100 ms until Update stops the
	/// timer.
	/// </summary>
	private Timer timer = new Timer(100.0);

	private Timer timer2 = new Timer(100.0);

	public AudioClip shot_pistol;

	public AudioClip shot_uzy;

	public AudioClip shot_ak;

	public AudioClip shot_drb;

	public AudioClip shot_fail;

	public AudioClip shot_fail_puk;

	public List<AudioClip> list__font_music = new List<AudioClip>();

	/// <summary>
	/// Cycles from 1 to 6, so misfires one to five play shot_fail and the sixth plays
	/// shot_fail_puk.
	/// </summary>
	private int pukCounter = 1;

	private void Start()
	{
		// Elapsed runs on a thread-pool thread, so the handlers only raise flags and leave the
		// Unity calls to Update.
		this.timer.Elapsed += delegate
		{
			IsShootingUzi = true;
		};
		this.timer2.Elapsed += delegate(object source, ElapsedEventArgs e)
		{
			IsShootingAk = true;
		};
		// Keeps the player updating while the app is not focused.
		Application.runInBackground = true;
	}

	private void Update()
	{
		if (IsShootingUzi)
		{
			// Uzi trace: the press fires one bullet with countBullet 0, ticks then fire at 0 and
			// 1, and the tick at 2 stops the timer, for three bullets per press.
			if (shooting.countBullet < 2)
			{
				this.GoUziTempFire();
				shooting.countBullet++;
				this.timer.Start();
			}
			else
			{
				this.timer.Stop();
			}
			IsShootingUzi = false;
		}
		else if (IsShootingAk)
		{
			// The same trace with limit 3 gives four bullets per AK press; in a frame where both
			// flags are set, the uzi tick is handled first.
			if (shooting.countBullet < 3)
			{
				this.GoAkTempFire();
				shooting.countBullet++;
				this.timer2.Start();
			}
			else
			{
				this.timer2.Stop();
			}
			IsShootingAk = false;
		}
		// A press counts only when screen.GSensor is 1 and Coll.IsPlaingGame is set.
		if (Input.GetMouseButtonDown(0) && screen.GSensor == 1 && Coll.IsPlaingGame)
		{
			shooting.IsShooting = true;
		}
		if (shooting.IsShooting && Coll.IsPlaingGame)
		{
			// Only puliS[0] is tested as the ammo check; when it is inactive, the press becomes a
			// misfire.
			if (ProgressBar.puliS[0].active)
			{
				// Resetting countBullet lets a new press start a full burst even while an earlier
				// burst is still ticking.
				shooting.countBullet = 0;
				if (Move.CurrentTypeGuns == TypeGun.Pistol)
				{
					this.ShootFromPistol();
					AudioSource.PlayClipAtPoint(this.shot_pistol, Vector3.zero, 1f);
				}
				else if (Move.CurrentTypeGuns == TypeGun.Uzy)
				{
					this.ShootFromUzy();
					AudioSource.PlayClipAtPoint(this.shot_uzy, Vector3.zero, 1f);
				}
				else if (Move.CurrentTypeGuns == TypeGun.Ak)
				{
					this.ShootFromAk();
					AudioSource.PlayClipAtPoint(this.shot_ak, Vector3.zero, 1f);
				}
				else if (Move.CurrentTypeGuns == TypeGun.Drb)
				{
					this.ShootFromDrb();
					AudioSource.PlayClipAtPoint(this.shot_drb, Vector3.zero, 1f);
				}
			}
			else
			{
				if (this.pukCounter == 6)
				{
					AudioSource.PlayClipAtPoint(this.shot_fail_puk, Vector3.zero, 1f);
					this.pukCounter = 1;
				}
				else
				{
					AudioSource.PlayClipAtPoint(this.shot_fail, Vector3.zero, 1f);
					this.pukCounter++;
				}
				// The misfire pose follows Move.TypeGuns, not the current gun: pistol gives 1, uzi
				// gives 3 and any other kind gives 4.
				switch (Move.TypeGuns)
				{
				case TypeGun.Pistol:
					Move.ChickenS.GetComponent<Animator>().SetInteger("pos", 1);
					break;
				case TypeGun.Uzy:
					Move.ChickenS.GetComponent<Animator>().SetInteger("pos", 3);
					break;
				default:
					Move.ChickenS.GetComponent<Animator>().SetInteger("pos", 4);
					break;
				}
			}
			shooting.IsShooting = false;
		}
	}

	private void ShootFromUzy()
	{
		// With a temporary uzi, presses one to three fire a burst without spending ammo, and the
		// fourth press reverts the weapon.
		if (Move.TypeGuns != TypeGun.Uzy)
		{
			shooting.shoots++;
			if (shooting.shoots <= 3)
			{
				Move.ChickenS.GetComponent<Animator>().SetInteger("pos", 3);
				this.GoUziTempFire();
			}
			else
			{
				// The reverting press fires nothing; it hides the temporary gun's status bar
				// component, restores Move.TypeGuns and shows that gun's component, using each
				// TypeGun value as the index.
				shooting.shoots = 0;
				this.timer.Stop();
				StatusBar.statusbarInstance.components[(int)Move.CurrentTypeGuns].SetActive(false);
				Move.CurrentTypeGuns = Move.TypeGuns;
				StatusBar.statusbarInstance.components[(int)Move.CurrentTypeGuns].SetActive(true);
			}
		}
		else
		{
			Move.ChickenS.GetComponent<Animator>().SetInteger("pos", 3);
			this.GoUziFire();
		}
	}

	private void ShootFromAk()
	{
		// Same temporary-weapon rule as the uzi, using timer2 and pose 4.
		if (Move.TypeGuns != TypeGun.Ak)
		{
			shooting.shoots++;
			if (shooting.shoots <= 3)
			{
				Move.ChickenS.GetComponent<Animator>().SetInteger("pos", 4);
				this.GoAkTempFire();
			}
			else
			{
				shooting.shoots = 0;
				this.timer2.Stop();
				StatusBar.statusbarInstance.components[(int)Move.CurrentTypeGuns].SetActive(false);
				Move.CurrentTypeGuns = Move.TypeGuns;
				StatusBar.statusbarInstance.components[(int)Move.CurrentTypeGuns].SetActive(true);
			}
		}
		else
		{
			Move.ChickenS.GetComponent<Animator>().SetInteger("pos", 4);
			this.GoAkFire();
		}
	}

	private void ShootFromDrb()
	{
		// Same temporary-weapon rule, with pose 4 and the three-bullet spread.
		if (Move.TypeGuns != TypeGun.Drb)
		{
			shooting.shoots++;
			if (shooting.shoots <= 3)
			{
				Move.ChickenS.GetComponent<Animator>().SetInteger("pos", 4);
				this.GoDrbTempFire();
			}
			else
			{
				shooting.shoots = 0;
				this.timer2.Stop();
				StatusBar.statusbarInstance.components[(int)Move.CurrentTypeGuns].SetActive(false);
				Move.CurrentTypeGuns = Move.TypeGuns;
				StatusBar.statusbarInstance.components[(int)Move.CurrentTypeGuns].SetActive(true);
			}
		}
		else
		{
			Move.ChickenS.GetComponent<Animator>().SetInteger("pos", 4);
			this.GoDrbFire();
		}
	}

	private void GoUziTempFire()
	{
		// Spawns at carS's position offset by (0.3, 0.6) and pushes the bullet straight up with a
		// 300-unit force; Shoot is not called, so no ammo is spent.
		Transform newBullet = (Transform)UnityEngine.Object.Instantiate(this.bullet, new Vector3(Move.carS.transform.position.x + 0.3f, Move.carS.transform.position.y + 0.6f, 0f), Quaternion.identity);
		newBullet.rigidbody2D.AddForce(new Vector3(0f, 300f, 0f));
		// Schedules the next burst tick 100 ms later.
		this.timer.Start();
	}

	private void GoUziFire()
	{
		if (ProgressBar.puliS[0].active)
		{
			Transform newBullet = (Transform)UnityEngine.Object.Instantiate(this.bullet, new Vector3(Move.carS.transform.position.x + 0.3f, Move.carS.transform.position.y + 0.6f, 0f), Quaternion.identity);
			newBullet.rigidbody2D.AddForce(new Vector3(0f, 300f, 0f));
			this.timer.Start();
		}
		// Only this first shot of a burst goes through Shoot, so a whole burst costs one ammo
		// icon.
		shooting.Shoot();
	}

	private void GoAkTempFire()
	{
		// The AK spawns 0.1 right and 0.8 up from carS, unlike the uzi's 0.3 and 0.6.
		Transform newBullet = (Transform)UnityEngine.Object.Instantiate(this.bullet, new Vector3(Move.carS.transform.position.x + 0.1f, Move.carS.transform.position.y + 0.8f, 0f), Quaternion.identity);
		newBullet.rigidbody2D.AddForce(new Vector3(0f, 300f, 0f));
		this.timer2.Start();
	}

	private void GoAkFire()
	{
		if (ProgressBar.puliS[0].active)
		{
			Transform newBullet = (Transform)UnityEngine.Object.Instantiate(this.bullet, new Vector3(Move.carS.transform.position.x + 0.1f, Move.carS.transform.position.y + 0.8f, 0f), Quaternion.identity);
			newBullet.rigidbody2D.AddForce(new Vector3(0f, 300f, 0f));
			this.timer2.Start();
		}
		shooting.Shoot();
	}

	private void GoDrbTempFire()
	{
		// Three bullets leave in one frame at x offsets +0.1, +0.4 and -0.3, with no timed burst.
		for (int i = 0; i < 3; i++)
		{
			if (i == 0)
			{
				Transform newBullet = (Transform)UnityEngine.Object.Instantiate(this.bullet, new Vector3(Move.carS.transform.position.x + 0.1f, Move.carS.transform.position.y + 0.85f, 0f), Quaternion.identity);
				newBullet.rigidbody2D.AddForce(new Vector3(0f, 300f, 0f));
			}
			else if (i == 1)
			{
				Transform newBullet = (Transform)UnityEngine.Object.Instantiate(this.bullet, new Vector3(Move.carS.transform.position.x + 0.4f, Move.carS.transform.position.y + 0.8f, 0f), Quaternion.identity);
				newBullet.rigidbody2D.AddForce(new Vector3(0f, 300f, 0f));
			}
			else if (i == 2)
			{
				Transform newBullet = (Transform)UnityEngine.Object.Instantiate(this.bullet, new Vector3(Move.carS.transform.position.x - 0.3f, Move.carS.transform.position.y + 0.8f, 0f), Quaternion.identity);
				newBullet.rigidbody2D.AddForce(new Vector3(0f, 300f, 0f));
			}
		}
	}

	private void GoDrbFire()
	{
		if (ProgressBar.puliS[0].active)
		{
			this.GoDrbTempFire();
		}
		shooting.Shoot();
	}

	private static void Shoot()
	{
		// In unlimited weapon mode no icon is spent.
		if (!Coll.IsUnlimitedWeapon)
		{
			// firstEmpty becomes the lowest inactive index, or Count if all rounds are active. The
			// round just before it is cleared. Example: 5 icons with 0–2 active gives firstEmpty = 3,
			// so index 2 is cleared. If firstEmpty is 0, nothing is cleared.
			int firstEmpty = ProgressBar.puliS.Count;
			for (int i = ProgressBar.puliS.Count - 1; i >= 0; i--)
			{
				if (!ProgressBar.puliS[i].active)
				{
					firstEmpty = i;
				}
			}
			if (firstEmpty != 0)
			{
				ProgressBar.puliS[firstEmpty - 1].SetActive(false);
			}
		}
	}

	private void ShootFromPistol()
	{
		// The pistol fires a single bullet and starts no burst timer.
		if (ProgressBar.puliS[0].active)
		{
			Transform newBullet = (Transform)UnityEngine.Object.Instantiate(this.bullet, new Vector3(Move.carS.transform.position.x + 0.3f, Move.carS.transform.position.y + 0.6f, 0f), Quaternion.identity);
			newBullet.rigidbody2D.AddForce(new Vector3(0f, 300f, 0f));
		}
		Move.ChickenS.GetComponent<Animator>().SetInteger("pos", 1);
		shooting.Shoot();
	}

	private void OnDisable()
	{
		// Disposing stops both timers, so their Elapsed handlers no longer raise flags after the
		// component is disabled.
		this.timer.Dispose();
		this.timer2.Dispose();
	}
}
