// The rules that the jobs rest on: thresholds, counts, digits, branches and error paths.
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test pins one rule under the jobs, often by setting static fields such as Move.timerMax or
/// Coll.IsSetAura directly; a timerMax of 1e9 keeps the timer from spawning runners that would
/// disturb a check.
/// </summary>
public class Rules
{
	/// <summary>
	/// Looked up on each use, so it follows whatever scene the last Play.Load built.
	/// </summary>
	static Transform Car { get { return Play.Find("carcar").transform; } }

	/// <summary>Spawns runners as the run does and puts the first at a point.</summary>
	static GameObject RunnerAt(Vector3 position)
	{
		// Spawns as the run would, then moves the list's last runner, so the point applies whether
		// one or two runners were added.
		EnemyController.GenerateZombiesRunners(Car.position);
		var runner = EnemyController.ZobbieRunnerList.Last();
		runner.transform.position = position;
		return runner;
	}

	static void RunUntil(System.Func<bool> done)
	{
		// At most 3000 frames run; the final assertion fails the test when the condition is still
		// false after them.
		for (int i = 0; i < 3000 && !done(); i++)
			Engine.Frame();
		Assert.True(done());
	}

	[Fact]
	public void GunsOpenAtTheirKillThresholds()
	{
		// Each row is (kills, menu1 count, weapons-screen count), taken just below and at each
		// threshold: menu1 opens a second gun at 500, a third at 1500 and a fourth at 3000, while
		// the weapons screen opens its third at 1000 and its fourth at 1500.
		foreach (var (kills, menuGuns, weaponGuns) in new[] { (499, 1, 1), (500, 2, 2), (999, 2, 2), (1000, 2, 3), (1499, 2, 3), (1500, 3, 4), (2999, 3, 4), (3000, 4, 4) })
		{
			Play.Load("menu1", ("zombie_main_deth_count", kills));
			Play.Frames(1);
			Assert.Equal(menuGuns, weapons.Count_open_guns);
			Play.Load("weapons", ("zombie_main_deth_count", kills));
			Play.Frames(1);
			Assert.Equal(weaponGuns, weapons.Count_open_guns);
		}
	}

	[Fact]
	public void MainMenuRatingSignsInOrShowsBoardsTiltTogglesGunsFadesEscapeQuits()
	{
		Play.Load("menu1");
		Play.Frames(1);
		screen.IsAuthentificate = false;
		// Signed out, the rating button signs in and prints no boards; signed in, the same button
		// prints each board with its score.
		Play.Click(240, 650);
		Assert.True(screen.IsAuthentificate);
		Assert.DoesNotContain(Play.Printed, l => l.StartsWith("leaderboards"));
		PlayGamesPlatform.Instance.Leaderboards["YOUR_LEADERBOARD_ID_BEST"] = 42;
		Play.Click(240, 650);
		Assert.Contains("  YOUR_LEADERBOARD_ID_BEST 42", Play.Printed);
		Play.Click(100, 750);
		Play.Click(100, 750);
		Assert.Equal(0, screen.GSensor);
		Assert.Equal(0, PlayerPrefs.GetInt("GSensor"));
		// The weapons button fades first: the level is still menu1 at 0.5 seconds and weapons by
		// 1.2.
		Play.Click(240, 530);
		Play.Seconds(0.5f);
		Assert.Equal("menu1", Application.loadedLevelName);
		Play.Seconds(0.7f);
		Assert.Equal("weapons", Application.loadedLevelName);
		Play.Load("menu1");
		Play.Key(KeyCode.Escape);
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void StagesOpenGunsWithThePanelAndAchievementsAreReported()
	{
		Play.Load("game");
		PlayGamesPlatform.Activate();
		screen.IsAuthentificate = true;
		Play.Frames(1);
		// The shield is on, so each placed runner dies on touch, giving one kill per pass without
		// costing a life.
		Coll.IsSetAura = true;
		// Each row is (stage count, main count, gun opened, open guns, achievement); the kill
		// lifts both counts by one, so 999 and 1499 become 1000 and 1500, opening the AK as the
		// third gun and unlocking the 1500 achievement.
		foreach (var (stage, main, gun, opened, achievement) in new[] { (499, 499, TypeGun.Uzy, 2, "500"), (999, 1499, TypeGun.Ak, 3, "1500"), (1499, 2499, TypeGun.Drb, 4, "2500") })
		{
			Move.zombie_deth_count = stage;
			Move.zombie_main_deth_count = main;
			RunnerAt(Car.position);
			Play.Frames(1);
			Assert.Equal(opened, weapons.Count_open_guns);
			Assert.Equal(gun, Move.TypeGuns);
			Assert.True(Move.IsNewWeapon);
			// While the new-weapon panel shows, speed drops to 4; a tap straight away does not
			// close it, but a tap a second later does and speed returns to 10.
			Assert.Equal(4, Move.speed);
			Assert.True(Play.Find("Main Camera/newweapon").activeSelf);
			Assert.True(PlayGamesPlatform.Instance.Achievements.ContainsKey("YOUR_ACHIEVEMENT_ID_" + achievement));
			// The stage count is saved only on the last stage, 1499 + 1 = 1500; before that it
			// stays 0.
			Assert.Equal(stage == 1499 ? 1500 : 0, PlayerPrefs.GetInt("zombie"));
			Play.Click(240, 300);
			Assert.True(Move.IsNewWeapon);
			Play.Seconds(1);
			Play.Click(240, 300);
			Assert.False(Move.IsNewWeapon);
			Assert.Equal(10, Move.speed);
		}
		// After all three stages the meter's hiding flag is saved and set; a kill at main count
		// 3000 then adds no fourth achievement.
		Assert.Equal(1, PlayerPrefs.GetInt("IsHidenMinzure"));
		Assert.True(GenerateStarts.IsHidenMinzure);
		Move.zombie_main_deth_count = 3000;
		RunnerAt(Car.position);
		Play.Frames(1);
		Assert.Equal(3, PlayGamesPlatform.Instance.Achievements.Count);
	}

	[Fact]
	public void WithFourGunsTheMeterCountsTheLastStageUntilItIsDone()
	{
		// At 200 kills with four guns the meter rect is (417.4, 538.8, 24, 67.2); with the hiding
		// flag saved, a kill at 1600 counts to 1601 and opens nothing.
		Play.Load("game", ("zombie", 200));
		weapons.Count_open_guns = 4;
		Play.Frames(1);
		Assert.True(Play.Drawn("(417.4, 538.8, 24, 67.2) meter full"));
		Play.Load("game", ("zombie", 1600), ("IsHidenMinzure", 1));
		weapons.Count_open_guns = 4;
		Play.Frames(1);
		Coll.IsSetAura = true;
		RunnerAt(Car.position);
		Play.Frames(1);
		Assert.Equal(1601, Move.zombie_deth_count);
		Assert.False(Move.IsNewWeapon);
	}

	[Fact]
	public void ARunnerTouchingTheCarCostsALifeUnlessTheShieldIsOn()
	{
		Play.Load("game");
		Play.Frames(1);
		RunnerAt(Car.position);
		Play.Frames(1);
		// A touch without the shield costs one life, down to 3, with the heart sound and minuslife
		// pose 1.
		Assert.Equal(3, Coll.heroLifeCounter);
		Assert.True(Play.Find("Main Camera/lives/life3").activeSelf);
		Assert.Contains(Play.Printed, l => l.StartsWith("sound: zombie heart"));
		Assert.Equal(1, Play.Animator("Main Camera/minuslife", "pos"));
		Coll.IsSetAura = true;
		var runner = RunnerAt(Car.position);
		Play.Frames(1);
		Assert.True(runner.GetComponent<ZombiController>().IsDeaded);
		Assert.Equal(3, Coll.heroLifeCounter);
		Assert.True(Coll.IsPlaingGame);
	}

	[Fact]
	public void RunnersSpawnOnTheTimerAndLeaveBelowTheLine()
	{
		Play.Load("game");
		RunUntil(() => EnemyController.ZobbieRunnerList.Count > 0);
		// A spawn adds one or two runners, the first 5 units above the car, and timerMax then lies
		// between 0.4 and 3.
		Assert.InRange(EnemyController.ZobbieRunnerList.Count, 1, 2);
		Assert.InRange(Move.timerMax, 0.4f, 3f);
		var runner = EnemyController.ZobbieRunnerList[0];
		Assert.Equal(Car.position.y + 5, runner.transform.position.y, 1);
		Play.Frames(5);
		Assert.True(runner.transform.position.y < Car.position.y + 5);
		// A runner just below destroyline leaves the list and is destroyed, after which it
		// compares equal to null.
		runner.transform.position = Play.Find("enemy/destroyline").transform.position - new Vector3(0, 0.1f, 0);
		Play.Frames(2);
		Assert.DoesNotContain(runner, EnemyController.ZobbieRunnerList);
		Assert.True(runner == null);
		// With unlimited ammo on, a forced spawn narrows the next timerMax to 0.4 to 0.6.
		Coll.IsUnlimitedWeapon = true;
		Move.timer = Move.timerMax + 1;
		Play.Frames(1);
		Assert.InRange(Move.timerMax, 0.4f, 0.6f);
	}

	[Fact]
	public void ARunnerHeldAtAnObstacleReturnsWhenAZombieLeavesTheBoard()
	{
		Play.Load("game");
		Move.timerMax = 1e9f;
		RunUntil(() => FinishTriger.triggerCount == 1);
		// This is the first taxi of the first row; a runner placed 1.2 units above it stops and
		// waits in ZombiesBack.
		var taxi = GenerateTukes.IGenerateTukes.currentTukeslist[0].transform.GetChild(0).GetChild(0);
		var runner = RunnerAt(taxi.position + new Vector3(0, 1.2f, 0)).GetComponent<ZombiController>();
		RunUntil(() => runner.speed_zombie == 0);
		Assert.Contains(runner, ZombiController.ZombiesBack);
		// Once ZombiesBack empties, the runner moves again at speed 1 and is back at the enemy
		// line plus its localvector.y, within 0.2 below and 0.01 above.
		RunUntil(() => ZombiController.ZombiesBack.Count == 0);
		Assert.Equal(1, runner.speed_zombie);
		var enemy = Play.Find("enemy").transform.position;
		Assert.InRange(runner.transform.position.y, enemy.y + runner.localvector.y - 0.2f, enemy.y + runner.localvector.y + 0.01f);
		// A runner placed right on a taxi is destroyed within two frames and never waits.
		var stuck = RunnerAt(taxi.position);
		Play.Frames(2);
		Assert.True(stuck == null);
		Assert.Empty(ZombiController.ZombiesBack);
		taxi = GenerateTukes.IGenerateTukes.currentTukeslist[2].transform.GetChild(0).GetChild(0);
		var held = RunnerAt(taxi.position + new Vector3(0, 1.2f, 0)).GetComponent<ZombiController>();
		RunUntil(() => held.speed_zombie == 0);
		// A waiting runner pushed below destroyline is destroyed and dropped from ZombiesBack.
		held.transform.position = Play.Find("enemy/destroyline").transform.position - new Vector3(0, 0.1f, 0);
		Play.Frames(1);
		Assert.True(held == null);
		Assert.Empty(ZombiController.ZombiesBack);
	}

	[Fact]
	public void StarsLightTwoBarsBelowThirteenAndOneFromThereShotsClearTheLast()
	{
		Play.Load("game");
		Play.Frames(1);
		var coll = Play.Find("carcar").GetComponent<Coll>();
		// Ten shots leave 10 rounds; below thirteen a star adds two, 10 to 12 and then 12 to 14,
		// while Jobs shows 17 to 18 past it.
		for (int i = 0; i < 10; i++)
			Play.Click(240, 300);
		Play.Frames(1);
		Assert.Equal(10, Play.ActiveAmmo);
		Assert.False(ProgressBar.puliS[10].activeSelf);
		var star = Engine.SceneObjects().First(g => g.tag == "star" && g.activeInHierarchy);
		star.transform.position = Car.position;
		Play.Frames(1);
		Assert.Equal(12, Play.ActiveAmmo);
		ProgressBar.puliS[12].SetActive(true);
		var other = Engine.SceneObjects().First(g => g.tag == "star" && g.activeInHierarchy && g != star && !GenerateStarts.starts.Contains(g));
		other.transform.position = Car.position;
		Play.Frames(1);
		Assert.Equal(14, Play.ActiveAmmo);
		Assert.False(ProgressBar.puliS[14].activeSelf);
		Coll.IsUnlimitedWeapon = true;
		Play.Click(240, 300);
		Play.Frames(1);
		Assert.Equal(14, Play.ActiveAmmo);
	}

	[Fact]
	public void WithNoAmmoTheFailSoundPlaysAndEverySixthIsThePuk()
	{
		Play.Load("game", ("gun", 1));
		Play.Frames(1);
		// With all bars off the gun counts as empty: six pulls give five fail sounds and then the
		// puk, no bullet and chicken pose 3.
		foreach (var bar in ProgressBar.puliS)
			bar.SetActive(false);
		for (int i = 0; i < 6; i++)
			Play.Click(240, 300);
		Play.Frames(1);
		Assert.Equal(5, Play.Printed.Count(l => l == "sound: shot fail"));
		Assert.Equal("sound: shot fail puk", Play.Printed.Last());
		Assert.Equal(0, Play.Count("bullet(Clone)"));
		Assert.Equal(3, Play.Animator("carcar/chicken", "pos"));
	}

	[Fact]
	public void BurstsFollowEveryPullAndTheDrbSpreads()
	{
		// Rows are (saved gun, bullets per pull): gun 1 fires 3 and gun 2 fires 4.
		foreach (var (gun, perPull) in new[] { (1, 3), (2, 4) })
		{
			Play.Load("game", ("gun", gun));
			Move.timerMax = 1e9f;
			// Raising the lifedistance of the shooting component's bullet to 1000 keeps earlier
			// bullets alive, so the count sums all three bursts.
			Play.Find("carcar").GetComponent<shooting>().bullet.GetComponent<Bulledlife>().lifedistance = 1000;
			Input.HostHold(390, 100);
			Play.Frames(13);
			Input.HostRelease();
			for (int pull = 1; pull <= 3; pull++)
			{
				Play.Click(240, 300);
				// Up to 75 real steps of 0.02 s, 1.5 s in all, are allowed for each burst, then
				// 0.2 s more before the next pull.
				for (int i = 0; i < 75 && Play.Count("bullet(Clone)") < pull * perPull; i++)
					Play.RealSeconds(0.02f);
				Play.RealSeconds(0.2f);
			}
			// One bullet fewer than 3 * perPull is tolerated; three pulls spend three rounds, 20
			// to 17, whatever the burst size.
			Assert.InRange(Play.Count("bullet(Clone)"), 3 * perPull - 1, 3 * perPull);
			Assert.Equal(17, Play.ActiveAmmo);
			Play.RealSeconds(0.4f);
		}
		Play.Load("game", ("gun", 3));
		Play.Frames(1);
		Play.Click(240, 300);
		Play.Frames(1);
		var xs = Engine.SceneObjects().Where(g => g.name == "bullet(Clone)").Select(g => g.transform.position.x - Car.position.x).OrderBy(x => x);
		// The DRB spreads one pull into three bullets at -0.3, 0.1 and 0.4 from the car and spends
		// one round.
		Assert.Equal(new[] { -0.3f, 0.1f, 0.4f }, xs.Select(x => (float)System.Math.Round(x, 2)));
		Assert.Equal(19, Play.ActiveAmmo);
	}

	[Fact]
	public void LeavingTheRunMidBurstLeavesNoBurstBehind()
	{
		Play.Load("game", ("gun", 2));
		Play.Frames(1);
		Play.Click(240, 300);
		// The load lands 0.12 s into a burst; after 0.5 s more, no bullet from it is in the new
		// scene.
		Play.RealSeconds(0.12f);
		Application.LoadLevel("game");
		Play.Frames(1);
		Play.RealSeconds(0.5f);
		Assert.Equal(0, Play.Count("bullet(Clone)"));
	}

	[Fact]
	public void APickedUpGunFiresThreeFreeShotsThenTheBaseGunReturns()
	{
		Play.Load("game");
		Play.Frames(1);
		GeneratePlushka.GenerateGuns();
		var pickup = GeneratePlushka.curentFishkalist.Last();
		// The pickup's type indexes the status bar, so its slot shows and the pistol's slot 0
		// hides.
		var type = pickup.GetComponent<Gun>().type;
		pickup.transform.position = Car.position;
		Play.Frames(1);
		Assert.Equal(type, Move.CurrentTypeGuns);
		Assert.True(StatusBar.statusbarInstance.components[(int)type].activeSelf);
		Assert.False(StatusBar.statusbarInstance.components[0].activeSelf);
		// Three shots are free, with ammo staying at 20; the fourth pull switches back to the
		// pistol.
		for (int i = 0; i < 3; i++)
			Play.Click(240, 300);
		Play.Frames(1);
		Assert.Equal(20, Play.ActiveAmmo);
		Assert.True(Play.Count("bullet(Clone)") >= 3);
		Play.Click(240, 300);
		Play.Frames(1);
		Assert.Equal(TypeGun.Pistol, Move.CurrentTypeGuns);
		Assert.True(StatusBar.statusbarInstance.components[0].activeSelf);
		Play.RealSeconds(0.4f);
	}

	[Fact]
	public void ShieldLastsTwoBoardsUnlimitedAmmoFourAndARoundEndsAfterFourGone()
	{
		Play.Load("game");
		Play.Frames(1);
		Move.timerMax = 1e9f;
		GeneratePlushka.wait_for_magnit = GeneratePlushka.wait_for_gun = GeneratePlushka.wait_for_shield = GeneratePlushka.wait_for_unlimitedWeaponMode = 9;
		GeneratePlushka.GenerateShealder();
		GeneratePlushka.GenerateUnlimitedWeaponMode();
		foreach (var pickup in GeneratePlushka.curentFishkalist)
			pickup.transform.position = Car.position;
		Play.Frames(1);
		Assert.True(Coll.IsSetAura && Coll.IsUnlimitedWeapon);
		Assert.True(Play.Find("carcar/aura").activeSelf);
		Assert.True(StatusBar.statusbarInstance.components[5].activeSelf && StatusBar.statusbarInstance.components[6].activeSelf);
		// The shield ends at board 2 and unlimited ammo at board 4, each clearing its status-bar
		// slot, 5 and 6.
		RunUntil(() => GeneratePlushka.Counter_lines == 2);
		Assert.False(Coll.IsSetAura);
		Assert.False(StatusBar.statusbarInstance.components[5].activeSelf);
		Assert.True(Coll.IsUnlimitedWeapon);
		RunUntil(() => GeneratePlushka.Counter_lines == 4);
		Assert.False(Coll.IsUnlimitedWeapon);
		Assert.False(StatusBar.statusbarInstance.components[6].activeSelf);
		GeneratePlushka.GenerateMagnite();
		GeneratePlushka.GenerateShealder();
		// Skip(2) moves only the magnet and shield just made below destroyline, so they are
		// missed; with four pickups gone, the next board resets Counter_lines and
		// count_generated_plushka to 0.
		foreach (var pickup in GeneratePlushka.curentFishkalist.Skip(2))
			pickup.transform.position = Play.Find("enemy/destroyline").transform.position - new Vector3(0, 1, 0);
		Play.Frames(2);
		Assert.Equal(4, GeneratePlushka.count_generated_plushka);
		RunUntil(() => GeneratePlushka.Counter_lines != 4);
		Assert.Equal(0, GeneratePlushka.Counter_lines);
		Assert.Equal(0, GeneratePlushka.count_generated_plushka);
	}

	[Fact]
	public void FinishTriggerTrimsTheOldestGroupsAndStacksNewOnesAboveTheNewest()
	{
		Play.Load("game");
		Move.timerMax = 1e9f;
		RunUntil(() => FinishTriger.triggerCount == 1);
		var tukes = GenerateTukes.IGenerateTukes;
		var stars = GenerateStarts.InstanceGenerateStarts;
		// top is the third row at the first trigger; at the second trigger the three new rows sit
		// 5, 10 and 15 above it, the finish sits 5 below the highest at top + 10, and six rows
		// stay in tempCurrentTukeslist.
		float top = tukes.currentTukeslist[2].transform.position.y;
		RunUntil(() => FinishTriger.triggerCount == 2);
		Assert.Equal(3, tukes.currentTukeslist.Count);
		Assert.Equal(6, tukes.tempCurrentTukeslist.Count);
		Assert.Equal(new[] { 5.0, 10, 15 }, tukes.currentTukeslist.Select(t => System.Math.Round(t.transform.position.y - top, 3)));
		Assert.Equal(top + 10, Play.Find("finish").transform.position.y, 3);
		Assert.Equal(2, stars.currentStartslist.Count);
		RunUntil(() => FinishTriger.triggerCount == 3);
		Assert.Equal(6, tukes.tempCurrentTukeslist.Count);
		Assert.Equal(3, tukes.currentTukeslist.Count);
	}

	[Fact]
	public void BulletsDieOnObstacles()
	{
		Play.Load("game");
		Move.timerMax = 1e9f;
		RunUntil(() => FinishTriger.triggerCount == 1);
		Play.Click(240, 300);
		Play.Frames(1);
		var bullet = Play.Find("bullet(Clone)");
		var taxi = GenerateTukes.IGenerateTukes.currentTukeslist[0].transform.GetChild(1).GetChild(0);
		// A bullet placed 0.8 below a taxi is destroyed within three frames.
		bullet.transform.position = taxi.position - new Vector3(0, 0.8f, 0);
		Play.Frames(3);
		Assert.True(bullet == null);
	}

	[Fact]
	public void StatusBarButtonStepsThroughOpenGunsAndWraps()
	{
		Play.Load("game", ("gun", 2));
		weapons.Count_open_guns = 3;
		Play.Frames(1);
		// With three guns open and gun 2 saved, the status-bar button wraps to the pistol, saved
		// as 0, then steps to the uzy; neither tap fires.
		Play.Click(60, 50);
		Assert.Equal(TypeGun.Pistol, Move.CurrentTypeGuns);
		Assert.Equal(0, PlayerPrefs.GetInt("gun"));
		Assert.True(StatusBar.statusbarInstance.components[0].activeSelf);
		Assert.False(StatusBar.statusbarInstance.components[2].activeSelf);
		Play.Click(60, 50);
		Assert.Equal(TypeGun.Uzy, Move.TypeGuns);
		Assert.Equal(0, Play.Count("bullet(Clone)"));
	}

	[Fact]
	public void ResultsShowFourDigitsAndARollingDigitStopsOnItsValue()
	{
		Play.Load("game", ("BestResult", 2705), ("zombie_main_deth_count", 1234));
		Play.Frames(1);
		Play.Key(KeyCode.Escape);
		Play.Frames(1);
		string Digit(string path) => Play.Find("finishscene(Clone)/" + path).GetComponent<SpriteRenderer>().sprite.name;
		// Digit 0 is the ones place: 2705 shows 5, 0, 7, 2 and 1234 shows 4, 3, 2, 1.
		Assert.Equal(new[] { "digit5", "digit0", "digit7", "digit2" }, Enumerable.Range(0, 4).Select(i => Digit("best/" + i)));
		Assert.Equal(new[] { "digit4", "digit3", "digit2", "digit1" }, Enumerable.Range(0, 4).Select(i => Digit("kills/digits/" + i)));
		Assert.Equal("digit0", Digit("distance/0"));
		Assert.False(Play.Find("finishscene(Clone)/blood") != null);
		var tens = Play.Find("finishscene(Clone)/best/1");
		// CompearOne keeps a digit rolling, with animator speed 1, until it is given the value
		// shown: the tens digit of 2705 is 0, and the thousands digit of the 1234 kills is 1.
		tens.SendMessage("CompearOne", 7);
		Assert.Equal(1, tens.GetComponent<Animator>().speed);
		tens.SendMessage("CompearOne", 0);
		Assert.Equal(0, tens.GetComponent<Animator>().speed);
		var kills = Play.Find("finishscene(Clone)/kills/digits/3");
		kills.SendMessage("CompearOne", 1);
		Assert.Equal(0, kills.GetComponent<Animator>().speed);
		Play.WaitForResultButtons();
		Play.Click(400, 700);
		Assert.True(Coll.IsPlaingGame);
		Assert.False(ResultController.IsPause);
		Play.Load("game", ("BestResult", 12345));
		Play.Key(KeyCode.Escape);
		Play.Frames(1);
		// A best of 12345 does not fit in four digits and shows as 9999.
		Assert.Equal(new[] { "digit9", "digit9", "digit9", "digit9" }, Enumerable.Range(0, 4).Select(i => Digit("best/" + i)));
	}

	[Fact]
	public void ResultsLeftButtonResetsTheRunAndLoadsTheMainMenu()
	{
		Play.Load("game");
		Play.Seconds(2);
		// Clearing IsPlaingGame ends the run; the left results button then loads menu1 at once and
		// resets the distance, the trigger count and the playing flag.
		Coll.IsPlaingGame = false;
		Play.Frames(1);
		Assert.NotNull(Play.Find("finishscene(Clone)"));
		Play.WaitForResultButtons();
		Play.Click(90, 700);
		Assert.Equal("menu1", Application.loadedLevelName);
		Assert.Equal(0, Move.distance);
		Assert.Equal(0, FinishTriger.triggerCount);
		Assert.True(Coll.IsPlaingGame);
	}

	[Fact]
	public void TiltSteersAtMostThreeTenthsAFrameAndTheRoadEdgeHolds()
	{
		Play.Load("game", ("GSensor", 1));
		screen.GSensor = 1;
		Play.Frames(1);
		// Tilt 0.4 moves the car 0.2; tilt 2 is capped at 0.3 a frame, taking it from 0.2 to 0.5;
		// twenty more frames would reach 6.5, but the road edge holds the car at 3.5.
		Input.HostTilt(0.4f);
		Play.Frames(1);
		Assert.Equal(0.2f, Car.position.x, 3);
		Input.HostTilt(2);
		Play.Frames(1);
		Assert.Equal(0.5f, Car.position.x, 3);
		Play.Frames(20);
		Assert.Equal(3.5f, Car.position.x, 3);
		Play.Click(400, 700);
		Play.Frames(1);
		Assert.Equal(1, Play.Count("bullet(Clone)"));
		// IsInCollider blocks tilt steering, so x stays at 3.5.
		Move.IsInCollider = true;
		Input.HostTilt(-2);
		Play.Frames(3);
		Assert.Equal(3.5f, Car.position.x, 3);
	}

	[Fact]
	public void SteeringButtonsDoNotShootAndHoldBlocksWhileInCollider()
	{
		Play.Load("game");
		Play.Frames(1);
		// Without tilt, the tap at (90, 700) steers 0.1 to the left and fires nothing;
		// IsInCollider then keeps a hold from steering.
		Play.Click(90, 700);
		Play.Frames(1);
		Assert.Equal(-0.1f, Car.position.x, 3);
		Assert.Equal(0, Play.Count("bullet(Clone)"));
		Move.IsInCollider = true;
		Input.HostHold(90, 100);
		Play.Frames(5);
		Input.HostRelease();
		Assert.Equal(-0.1f, Car.position.x, 3);
	}

	[Fact]
	public void SpeedUpOfferShowsAfterTwentyFiveSecondsForThreeAndATapAddsTwo()
	{
		Play.Load("game");
		Move.timerMax = 1e9f;
		// The offer shows after 25 seconds; a tap takes speed from 10 to 12 and removes it; left
		// untapped, the next offer goes after 3 seconds with speed unchanged.
		Play.Seconds(25.1f);
		Assert.True(Move.IsGenerSpeedUp);
		Assert.NotNull(Play.Find("Main Camera/speedup"));
		Play.Click(70, 390);
		Assert.Equal(12, Move.speed);
		Assert.Null(Play.Find("Main Camera/speedup"));
		Play.Seconds(25.1f);
		Assert.True(Move.IsGenerSpeedUp);
		Play.Seconds(3.1f);
		Assert.False(Move.IsGenerSpeedUp);
		Assert.Equal(12, Move.speed);
	}

	[Fact]
	public void MenuMusicSurvivesLoadsOnce()
	{
		Play.Load("menu");
		// The music object is kept across loads; coming back to menu adds no second one, and the
		// same object remains.
		var music = Play.Find("muzic");
		Application.LoadLevel("weapons");
		Play.Frames(1);
		Assert.Equal("weapons", Application.loadedLevelName);
		Assert.True(music != null);
		Application.LoadLevel("menu");
		Play.Frames(2);
		Assert.Equal(1, Play.Count("muzic"));
		Assert.Same(music, Play.Find("muzic"));
	}
}
