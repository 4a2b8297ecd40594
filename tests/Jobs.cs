// One test for each job of the game, played through the example's scenes as a player would.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test loads a scene with Play.Load, optionally seeding saved values as name and number
/// pairs, then drives frames, taps, keys and touches and checks static game state, PlayerPrefs,
/// drawn GUI text and printed sound lines, so a renamed label, style or sound breaks these checks.
/// </summary>
public class Jobs
{
	[Fact]
	public void MainMenuSignsInOpensGunsSavesTiltAndPlays()
	{
		Play.Load("menu1", ("zombie_main_deth_count", 1500));
		Play.Frames(1);
		Assert.True(screen.IsAuthentificate);
		Assert.Equal(3, weapons.Count_open_guns);
		// Tilt starts off, so one tap on its toggle saves GSensor as 1.
		Play.Click(100, 750);
		Assert.Equal(1, PlayerPrefs.GetInt("GSensor"));
		// 1.2 seconds allow for a delayed level change, as with the weapons button in Rules, which
		// is still on menu1 at 0.5 seconds.
		Play.Click(240, 410);
		Play.Seconds(1.2f);
		Assert.Equal("game", Application.loadedLevelName);
	}

	[Fact]
	public void WeaponsScreenSelectsOpenGunsOnly()
	{
		// With 1000 kills the weapons screen opens the uzy but keeps the DRB locked.
		Play.Load("weapons", ("zombie_main_deth_count", 1000));
		Play.Frames(1);
		// The two taps pick the uzy; it becomes both the run's gun and the current gun and is
		// saved as 1 under gun and selected_gun.
		Play.Click(100, 380);
		Play.Click(100, 650);
		Assert.Equal(TypeGun.Uzy, Move.TypeGuns);
		Assert.Equal(TypeGun.Uzy, Move.CurrentTypeGuns);
		Assert.Equal(1, PlayerPrefs.GetInt("gun"));
		Assert.Equal(1, PlayerPrefs.GetInt("selected_gun"));
		Assert.True(Play.Drawn("\"  \" style uzy_selected"));
		Assert.True(Play.Drawn("\"  \" style drb_lock"));
		Play.Key(KeyCode.Escape);
		Play.Seconds(1.2f);
		Assert.Equal("menu1", Application.loadedLevelName);
	}

	[Fact]
	public void AnimatedMenuOpensWindowsPicksCarAndStarts()
	{
		Play.Load("menu");
		// 4.02 rather than 4 puts the check just past the moment the logo reaches state 1 and the
		// Play button exists.
		Play.Seconds(4.02f);
		Assert.Equal(1, Play.Animator("menu", "logotip"));
		Assert.NotNull(Play.Find("Play"));
		Play.Seconds(1.5f);
		Play.Click(240, 340);
		Assert.Equal(1, menu.WindowsMenu);
		Play.Seconds(4.02f);
		Assert.NotNull(Play.Find("WinSkill"));
		Play.Click(120, 510);
		Assert.Equal(1, Play.Animator("WinSkill", "star"));
		// Finger 0 pressed at x 300 and moved to x 100 is a 200-pixel drag to the left, expected
		// within two frames to raise SwipeLevel to 1 and start car2.
		Input.HostTouch(TouchPhase.Began, 300, 400, 0);
		Play.Frames(1);
		Input.HostTouch(TouchPhase.Moved, 100, 400, 0);
		Play.Frames(2);
		Assert.Equal(1, Swipe.SwipeLevel);
		Assert.Equal(1, Play.Animator("car2", "start"));
		Play.Click(240, 630);
		Assert.Equal("asuns", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingScreenLoadsTheGame()
	{
		Play.Load("asuns");
		Play.Frames(2);
		Assert.Equal("game", Application.loadedLevelName);
		Assert.NotNull(Play.Find("carcar"));
	}

	[Fact]
	public void RunScrollsShowsDistanceSteersAndPauses()
	{
		Play.Load("game");
		Play.Seconds(1);
		var car = Play.Find("carcar").transform;
		Assert.InRange(car.position.y, 1.6f, 1.7f);
		Assert.True(Play.Drawn("\"1\""));
		// Holding at (390, 100) for 10 frames moves the car to x 1, 0.1 a frame, the same step a
		// single steering tap gives in Rules.
		Input.HostHold(390, 100);
		Play.Frames(10);
		Input.HostRelease();
		Assert.Equal(1f, car.position.x, 3);
		Play.Key(KeyCode.Escape);
		Play.Frames(1);
		Assert.True(ResultController.IsPause);
		Assert.NotNull(Play.Find("finishscene(Clone)"));
		// The car's y is noted and Printed is cleared, so the resume can be checked for movement
		// and for music started afresh.
		float y = car.position.y;
		Play.Printed.Clear();
		Play.Key(KeyCode.Escape);
		Play.Frames(2);
		Assert.True(Coll.IsPlaingGame);
		Assert.Contains("sound: game music", Play.Printed);
		Assert.Null(Play.Find("finishscene(Clone)"));
		Assert.True(car.position.y > y);
	}

	[Fact]
	public void TapFiresTheGunAndSpendsOneRound()
	{
		Play.Load("game");
		Input.HostHold(390, 100);
		Play.Frames(10);
		Input.HostRelease();
		// One tap fires one bullet and spends one of the 20 rounds.
		Play.Click(240, 300);
		Play.Frames(1);
		Assert.Equal(1, Play.Count("bullet(Clone)"));
		Assert.Equal(19, Play.ActiveAmmo);
		Assert.Contains("sound: shot pistol", Play.Printed);
		Assert.Equal(1, Play.Animator("carcar/chicken", "pos"));
		// The bullet is alive 81 frames after the tap and gone by 87, so its life ends within that
		// window.
		Play.Frames(80);
		Assert.Equal(1, Play.Count("bullet(Clone)"));
		Play.Frames(6);
		Assert.Equal(0, Play.Count("bullet(Clone)"));
	}

	[Fact]
	public void TwoHitsKillARunnerAndTheKillIsSaved()
	{
		// The stage count is seeded as 7 while the main count is set to 40 directly, so the kill
		// saves 8 and 41.
		Play.Load("game", ("zombie", 7));
		Move.zombie_main_deth_count = 40;
		Play.Frames(1);
		var car = Play.Find("carcar").transform;
		EnemyController.GenerateZombiesRunners(car.position);
		var runner = EnemyController.ZobbieRunnerList[0];
		runner.transform.position = new Vector3(0.3f, car.position.y + 4, 0);
		Play.Click(240, 300);
		Play.Seconds(0.6f);
		// One hit leaves the life2 sprite; the second hit kills.
		Assert.Equal("life2", runner.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name);
		Play.Click(240, 300);
		Play.Seconds(0.6f);
		Assert.True(runner.GetComponent<ZombiController>().IsDeaded);
		Assert.Equal(1, runner.GetComponent<Animator>().GetInteger("pos"));
		Assert.Equal(8, PlayerPrefs.GetInt("zombie"));
		Assert.Equal(41, PlayerPrefs.GetInt("zombie_main_deth_count"));
	}

	[Fact]
	public void FinishTriggerPlacesObstaclesAndStarsAboveTheCar()
	{
		Play.Load("game");
		Play.Frames(1);
		Assert.Equal(28.05f, Play.Find("background2").transform.position.y, 3);
		var rows = GenerateTukes.IGenerateTukes.currentTukeslist;
		Assert.Empty(rows);
		Play.Seconds(1.5f);
		Assert.Equal(3, rows.Count);
		float carY = Play.Find("carcar").transform.position.y;
		Assert.InRange(rows[0].transform.position.y, carY + 8, carY + 10);
		Assert.Equal(rows[2].transform.position.y - 5, Play.Find("finish").transform.position.y, 3);
		Assert.Equal(3, GenerateStarts.InstanceGenerateStarts.currentStartslist.Count);
		// For a turn about z alone, rotation.z is sin(angle/2), so asin(z) * 360 / pi gives
		// degrees: z 0.1736 gives 20; taxis must lie between -20 and 19 with a small margin.
		foreach (var taxi in Engine.SceneObjects().Where(g => g.name == "snop" && g.GetComponent<Snop>() != null))
			Assert.InRange(System.Math.Asin(taxi.transform.rotation.z) * 360 / System.Math.PI, -20.01, 19.01);
		// Road 0 stays at y 0 and road 15 at 143, while roads 1 to 10 fill 13, 26 and so on up to
		// 130 in any order, since the check sorts them; roads 1 to 14 each show one active child.
		var roads = CollectionRoads.Roads;
		Assert.Equal(0, roads[0].transform.position.y);
		Assert.Equal(143, roads[15].transform.position.y);
		Assert.Equal(Enumerable.Range(1, 10).Select(i => i * 13f), roads.Skip(1).Take(10).Select(r => r.transform.position.y).OrderBy(y => y));
		foreach (var road in roads.Skip(1).Take(14))
			Assert.Equal(1, Enumerable.Range(0, road.transform.childCount).Count(i => road.transform.GetChild(i).gameObject.activeSelf));
	}

	[Fact]
	public void StarPickRefillsAmmoAndEnergyAndFliesToTheMeter()
	{
		Play.Load("game", ("zombie", 100));
		Play.Frames(1);
		for (int i = 0; i < 3; i++)
			Play.Click(240, 300);
		Play.Frames(1);
		Assert.Equal(17, Play.ActiveAmmo);
		Move.Energy = 10;
		for (int i = 0; i < 600 && !Play.Printed.Contains("sound: pick"); i++)
			Engine.Frame();
		// Past thirteen rounds a star adds one round, 17 to 18, and 2 energy, 10 to 12; the
		// meter's drawn rect ends with width 24 and height 100.8.
		Assert.Equal(1, Play.Find("carcar").GetComponent<Coll>().starcount);
		Assert.Equal(18, Play.ActiveAmmo);
		Assert.Equal(12, Move.Energy);
		Assert.Single(GenerateStarts.starts);
		Assert.True(Play.Drawn("meter full"));
		Assert.True(Play.Drawn("24, 100.8) meter full"));
	}

	[Fact]
	public void PickedMagnetShowsItsSlotAndLastsThreeBoards()
	{
		Play.Load("game");
		Play.Frames(1);
		// Only the magnet's wait is 1, so the first board places it while the other pickups wait.
		GeneratePlushka.wait_for_magnit = 1;
		GeneratePlushka.wait_for_gun = GeneratePlushka.wait_for_shield = GeneratePlushka.wait_for_unlimitedWeaponMode = 4;
		while (GeneratePlushka.Counter_lines == 0)
			Engine.Frame();
		var magnet = Play.Find("magnit(Clone)");
		var car = Play.Find("carcar").transform;
		magnet.transform.position = car.position + new Vector3(0, 0.5f, 0);
		Play.Frames(1);
		Assert.True(Magnite.IsStarted);
		Assert.True(Play.Find("Main Camera/statusbar/magnet").activeSelf);
		Assert.Equal(1, GeneratePlushka.count_generated_plushka);
		// Picked on board 1, the magnet stays on until Counter_lines reaches 4, three boards
		// later, and then its slot is removed.
		while (GeneratePlushka.Counter_lines < 4)
			Engine.Frame();
		Assert.False(Magnite.IsStarted);
		Assert.Null(Play.Find("Main Camera/statusbar/magnet"));
	}

	[Fact]
	public void GameOverShowsResultsReportsAndRestarts()
	{
		Play.Load("game", ("zombie_main_deth_count", 77));
		screen.IsAuthentificate = true;
		GooglePlayGames.PlayGamesPlatform.Activate();
		Play.Seconds(2);
		// With one life left, a runner one unit above the car ends the run.
		Coll.heroLifeCounter = 1;
		var car = Play.Find("carcar").transform;
		EnemyController.GenerateZombiesRunners(car.position);
		EnemyController.ZobbieRunnerList[0].transform.position = car.position + new Vector3(0, 1, 0);
		Play.Frames(2);
		Assert.False(Coll.IsPlaingGame);
		var results = Play.Find("finishscene(Clone)");
		Assert.Equal(Play.Find("Main Camera").transform.position.y, results.transform.position.y, 3);
		Assert.Equal(0, EnemyController.ZobbieRunnerList[0].GetComponent<ZombiController>().speed_zombie);
		Assert.Equal(3, PlayerPrefs.GetInt("BestResult"));
		// Digits are indexed from the ones place (Rules shows 2705 as 5, 0, 7, 2), so
		// kills/digits/1 is the tens digit of 77.
		Assert.Equal("digit3", Play.Find("finishscene(Clone)/best/0").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("digit7", Play.Find("finishscene(Clone)/kills/digits/1").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(77, GooglePlayGames.PlayGamesPlatform.Instance.Leaderboards["YOUR_LEADERBOARD_ID_KILLS"]);
		Assert.Equal(1, AdmobVNTIS_Interstitial.InterstitialsShown);
		Play.WaitForResultButtons();
		// The right results button restarts in place with four lives, 20 rounds, speed 10 and no
		// obstacle rows.
		Play.Click(400, 700);
		Play.Frames(1);
		Assert.True(Coll.IsPlaingGame);
		Assert.Null(Play.Find("finishscene(Clone)"));
		Assert.Equal(4, Coll.heroLifeCounter);
		Assert.Equal(20, Play.ActiveAmmo);
		Assert.Equal(10, Move.speed);
		Assert.Equal(0, GenerateTukes.TukesGenerationCount);
		Assert.Empty(GenerateTukes.IGenerateTukes.currentTukeslist);
	}

	[Fact]
	public void ColoursFadeOneStepAFrameTowardATargetPickedEveryTwoSeconds()
	{
		Play.Load("game");
		Play.Frames(1);
		// Each frame each channel moves one step toward its target by the sign of the difference:
		// 100 toward 40 gives 99, and a channel already at its target stays.
		Color32 before = GetTexture.CurrentColor, now = before;
		int item = GetTexture.itemroad;
		for (int i = 0; i < 600; i++)
		{
			before = GetTexture.CurrentColor;
			Play.Frames(1);
			Color32 target = GetTexture.TargetColor;
			now = GetTexture.CurrentColor;
			Assert.Equal(before.r + System.Math.Sign(target.r - before.r), now.r);
			Assert.Equal(before.g + System.Math.Sign(target.g - before.g), now.g);
			Assert.Equal(before.b + System.Math.Sign(target.b - before.b), now.b);
		}
		Assert.Equal((Color)now, Play.Find("background1").GetComponent<SpriteRenderer>().color);
		Assert.Equal((Color)now, Play.Find("carcar").GetComponent<MeshRenderer>().materials[0].color);
		Assert.Equal((Color)now, CollectionRoads.Roads[3].GetComponent<SpriteRenderer>().color);
		// 600 frames give six new road items, one per 100 frames.
		Assert.Equal(item + 6, GetTexture.itemroad);
	}

	[Fact]
	public void AdButtonsDriveTheAdPlugIn()
	{
		Play.Load("admob");
		Play.Frames(1);
		var ad = Play.Find("AdmobVNTISObject").GetComponent<AdmobVNTIS>();
		// The six buttons sit 128 pixels apart, from y 80 to 720, and are tapped top to bottom.
		Play.Click(240, 80);
		Assert.True(ad.BannerShown);
		Assert.Equal("144 240", Play.Find("clickToShowBanner").GetComponent<GUIText>().text);
		Play.Click(240, 208);
		Assert.False(ad.BannerShown);
		Play.Click(240, 336);
		Assert.Equal(0.3f, ad.MarginX);
		Play.Click(240, 464);
		Assert.Equal(new[] { AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL }, ad.CurrentRules);
		Play.Click(240, 592);
		Assert.Equal(0.1f, ad.MarginX);
		Assert.Equal(new[] { AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM }, ad.CurrentRules);
		Play.Click(240, 720);
		Assert.Equal(1, AdmobVNTIS_Interstitial.InterstitialsShown);
	}

	[Fact]
	public void PrototypeDrivesSteersTimesAndRestartsAtTheEnd()
	{
		Play.Load("test");
		Play.Frames(1);
		Assert.Equal(1, Enumerable.Range(0, 3).Count(i => Play.Find("background" + i) != null));
		Assert.Equal(2, Play.Count("block0(Clone)"));
		var car = Play.Find("carcar");
		Play.Click(60, 300);
		Assert.Equal(-0.02f, car.transform.position.x, 4);
		// Quaternion == accepts a dot product above 0.999999, so the 25-degree lean about z need
		// not match exactly.
		Input.HostTouch(TouchPhase.Began, 60, 100, 0);
		Play.Frames(1);
		Assert.True(Play.Find("carcar/body").transform.localRotation == Quaternion.Euler(new Vector3(0, 0, 25)));
		for (int i = 0; i < 10; i++)
		{
			Input.HostTouch(TouchPhase.Moved, 60, 100, 0);
			Play.Frames(1);
		}
		Assert.True(car.transform.position.x < -1);
		float x = car.transform.position.x;
		Input.HostTouch(TouchPhase.Moved, 60, 100, 0);
		// A second finger on the right at x 420 in the same frame moves the car 2 * 6 * 0.02 =
		// 0.24 to the left.
		Input.HostTouch(TouchPhase.Moved, 420, 100, 1);
		Play.Frames(1);
		Assert.Equal(x - 2 * 6 * 0.02f, car.transform.position.x, 4);
		float light = Play.Find("light").GetComponent<Light>().intensity;
		Assert.InRange(light, 0.4f, 4f);
		Play.Seconds(2);
		Assert.True(car.GetComponent<TouchSteering>().speed > 8.1f);
		Assert.Equal(3, Engine.SceneObjects().Count(g => g.name.StartsWith("block0")));
		Assert.Equal(21, Engine.SceneObjects().Count(g => g.name.StartsWith("block")));
		Assert.Null(Play.Find("sign"));
		Play.Seconds(3);
		// After five seconds in all the speed has settled at 10, the car is kinematic and end.stop
		// is 1.
		Assert.Equal(10, car.GetComponent<TouchSteering>().speed, 1);
		Assert.True(car.rigidbody2D.isKinematic);
		Assert.Equal(1, end.stop);
		// The stopped timer, drawn with two decimals, stays fixed for five frames; a tap resets it
		// and end.stop.
		float seconds = ElapsedTimer.ElapsedSeconds;
		Assert.True(Play.Drawn(seconds.ToString("F2")));
		Play.Frames(5);
		Assert.Equal(seconds, ElapsedTimer.ElapsedSeconds);
		Play.Click(200, 300);
		Assert.Equal(0, ElapsedTimer.ElapsedSeconds);
		Assert.Equal(0, end.stop);
	}

	[Fact]
	public void CometsHeroPosesDeadZombiesAndFallingObjects()
	{
		Play.Load("game");
		Play.Seconds(5.04f);
		Assert.Equal(1, Play.Count("cameta(Clone)"));
		Play.Seconds(2);
		Assert.Equal(0, Play.Count("cameta(Clone)"));
		// Right after each SendMessage, with no frame run, the chicken pose, the minuslife pose
		// and the removal of zombie1 are all expected.
		Play.Find("carcar/chicken").SendMessage("SetPosSprite", 2);
		Assert.Equal(2, Play.Animator("carcar/chicken", "pos"));
		Play.Find("Main Camera/minuslife").SendMessage("SetAcyivFalse");
		Assert.Equal(2, Play.Animator("Main Camera/minuslife", "pos"));
		Play.Find("zombie1").SendMessage("DeadZombie");
		Assert.Null(Play.Find("zombie1"));
		Assert.InRange(Play.Find("leaf").transform.position.y, -0.15f, 0.15f);
	}
}
