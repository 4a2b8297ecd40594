// Helpers for the tests: load a scene through the example's scene code and play the device.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	public static readonly List<string> Printed = new List<string>();

	/// <summary>Loads a scene afresh on a 480 x 800 screen with the given saved values.</summary>
	public static void Load(string scene, params (string key, int value)[] prefs)
	{
		Engine.Reset();
		// A burst timer's last tick may still be on its way.
		System.Threading.Thread.Sleep(50);
		Fresh();
		Engine.UsePrefs(null);
		foreach (var (key, value) in prefs)
			PlayerPrefs.SetInt(key, value);
		Engine.SetScreen(480, 800);
		Printed.Clear();
		Engine.Print = Printed.Add;
		Engine.BuildScene = Scenes.Build;
		UnityEngine.Random.seed = 1;
		Engine.LoadLevel(scene);
	}

	static readonly UnityEngine.SocialPlatforms.ISocialPlatform NoPlatform = Social.Active;

	/// <summary>The scripts' statics as a new start of the app has them.</summary>
	static void Fresh()
	{
		Move.speed = 10;
		Move.distance = Move.tempdistance = Move.timer = Move.timerForSpeed = Move.timerForSpeedUp = Move.pTop = 0;
		Move.timerMax = 4;
		Move.Count_Zombie_Max = 0;
		Move.Energy = Move.EnergyMax;
		Move.IsGenerSpeedUp = Move.IsNewWeapon = Move.IsInCollider = false;
		Move.TypeGuns = Move.CurrentTypeGuns = TypeGun.Pistol;
		Move.zombie_deth_count = Move.zombie_main_deth_count = 0;
		Coll.heroLifeCounter = 4;
		Coll.IsSetAura = Coll.IsUnlimitedWeapon = Coll.IsGeneratedFinishScene = false;
		Coll.AuraCount = Coll.UnlimitedWeaponCount = Magnite.MagniteCount = 0;
		Magnite.IsStarted = ResultController.IsPause = GenerateStarts.IsHidenMinzure = false;
		GenerateTukes.TukesGenerationCount = GenerateStarts.StartsGenerationCount = FinishTriger.triggerCount = 0;
		GeneratePlushka.Counter_lines = GeneratePlushka.count_generated_plushka = 0;
		weapons.Count_open_guns = 1;
		screen.GSensor = 0;
		screen.IsAuthentificate = false;
		shooting.IsShooting = shooting.IsShootingUzi = shooting.IsShootingAk = false;
		shooting.shoots = shooting.countBullet = 0;
		menu.timermenu = menu.WindowsMenu = 0;
		Swipe.SwipeLevel = 0;
		Swipe.Left = Swipe.Right = true;
		Swipe.FirstAnimation = false;
		Muzic.Instance = null;
		ZombiController.ZombiesBack.Clear();
		EnemyController.ZobbieRunnerList = new List<GameObject>();
		GenerateStarts.starts.Clear();
		GenerateStarts.starts1.Clear();
		Magnite.starts.Clear();
		Magnite.starts1.Clear();
		Social.Active = NoPlatform;
		GooglePlayGames.PlayGamesPlatform.Instance.Leaderboards.Clear();
		GooglePlayGames.PlayGamesPlatform.Instance.Achievements.Clear();
		AdmobVNTIS_Interstitial.InterstitialsShown = 0;
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	public static void Seconds(float seconds) { Frames((int)System.Math.Round(seconds / 0.02f)); }

	/// <summary>A tap at a point from the top left of the screen, then one frame.</summary>
	public static void Click(float x, float y)
	{
		Input.HostClick(x, Screen.height - y);
		Engine.Frame();
	}

	public static void Key(KeyCode key)
	{
		Input.HostKey(key);
		Engine.Frame();
	}

	public static GameObject Find(string path) { return GameObject.Find(path); }

	/// <summary>Frames paced to real time, for the scripts' wall-clock timers.</summary>
	public static void RealSeconds(float seconds)
	{
		for (int i = 0; i < seconds / 0.02f; i++)
		{
			System.Threading.Thread.Sleep(20);
			Engine.Frame();
		}
	}

	/// <summary>Waits in real time for the results buttons, which show after 0.4 s of the clock.</summary>
	public static void WaitForResultButtons()
	{
		for (int i = 0; i < 100 && !Drawn("(323.9, 668, 160, 73.8)"); i++)
			RealSeconds(0.02f);
	}

	public static int Count(string name) { return Engine.SceneObjects().Count(g => g.name == name && g.activeInHierarchy); }

	public static int ActiveAmmo { get { return ProgressBar.puliS.Count(p => p.activeSelf); } }

	public static bool Drawn(string text) { return GUI.LastDrawn.Any(d => d.Contains(text)); }

	public static int Animator(string path, string name) { return Find(path).GetComponent<Animator>().GetInteger(name); }
}
