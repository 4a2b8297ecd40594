// The host's part: each scene of the game built in code from the project's scripts, with the
// objects, prefabs, names, tags and inspector values that the scripts look up. Art and sound are
// blank placeholders made here.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Scenes
{
	/// <summary>
	/// The scene names Build knows; each has a case in its switch, and any other name only prints a
	/// message and leaves the camera alone in the scene.
	/// </summary>
	public static readonly string[] Names = { "menu1", "weapons", "menu", "asuns", "game", "test", "admob" };

	/// <summary>
	/// The camera comes first in every scene, at z = -10: Test and Game find it by the name "Main
	/// Camera" and move or reparent it, so it must exist before their builders run. When the build
	/// runs inside Engine.LoadLevel, no Awake runs until the whole scene is made. The objects then
	/// wake in about the order they were made, each with its children.
	/// </summary>
	public static void Build(string name)
	{
		Make("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		switch (name)
		{
			case "menu1": Make("screen").AddComponent<screen>(); break;
			case "weapons": Make("weapons").AddComponent<weapons>(); break;
			case "menu": Menu(); break;
			case "asuns": Make("asuns").AddComponent<Asuns>(); break;
			case "game": Game(); break;
			case "test": Test(); break;
			case "admob": Admob(); break;
			default: Engine.Print("no scene named " + name); break;
		}
	}

	/// <summary>
	/// The parent is set before the position, so x and y are local to the parent. The parent setter
	/// keeps the world position, and the localPosition that follows then overrides it. With sprite
	/// null, no SpriteRenderer is added.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null, string sprite = null)
	{
		var go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		if (sprite != null)
			go.AddComponent<SpriteRenderer>().sprite = Sprite(sprite);
		return go;
	}

	/// <summary>
	/// A blank object from Engine.Prefab, with a placeholder sprite and a box. It stays out of the
	/// scene, so nothing on it wakes until a script instantiates it.
	/// </summary>
	static GameObject Prefab(string name, string sprite, float w, float h, bool trigger)
	{
		var go = Engine.Prefab(name);
		go.AddComponent<SpriteRenderer>().sprite = Sprite(sprite);
		Box(go, w, h, trigger);
		return go;
	}

	static BoxCollider2D Box(GameObject go, float w, float h, bool trigger)
	{
		var box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(w, h);
		box.isTrigger = trigger;
		return box;
	}

	/// <summary>
	/// Placeholder assets that carry only the name given here; the texture is 1 by 1.
	/// </summary>
	static Sprite Sprite(string name) { return new Sprite { name = name }; }
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }
	static Texture2D Texture(string name) { return new Texture2D(1, 1) { name = name }; }

	/// <summary>
	/// The object and its sprite share the name. Passing active false keeps it in the scene but
	/// unwoken, since Engine wakes only active objects, until a script turns it on.
	/// </summary>
	static GameObject Animated(string name, float x, float y, GameObject parent = null, bool active = true)
	{
		var go = Make(name, x, y, parent, name);
		go.AddComponent<Animator>();
		go.SetActive(active);
		return go;
	}

	static void Menu()
	{
		// The four buttons start hidden and are reached only through the menu script's fields.
		var m = Animated("menu", 0, 3);
		var logic = m.AddComponent<menu>();
		logic.Play = Animated("Play", 0, 0, null, false);
		logic.Rang = Animated("Rang", 0, -1.5f, null, false);
		logic.WinNLO = Animated("WinNLO", 0, 2, null, false);
		logic.WinSkill = Animated("WinSkill", 0, -1, null, false);
		var picker = Make("picker").AddComponent<GUITexture>();
		// A full-width strip a quarter of the screen high, starting at 40% of the height: on 800
		// by 480 it is Rect(0, 192, 800, 120). Swipe gets it as TextureMaine.
		picker.pixelInset = new Rect(0, Screen.height * 0.4f, Screen.width, Screen.height * 0.25f);
		Make("swipe").AddComponent<Swipe>().TextureMaine = picker;
		// Five cars one unit apart, from x = -2 to 2, each with its own swipe script type.
		Animated("car1", -2, 0).AddComponent<Swipe1Car>();
		Animated("car2", -1, 0).AddComponent<Swipe2car>();
		Animated("car3", 0, 0).AddComponent<Swipe3Car>();
		Animated("car4", 1, 0).AddComponent<Swipe4Car>();
		Animated("car5", 2, 0).AddComponent<Swipe5Car>();
		// The AudioSource is added before Muzic, so it is already on the object whenever the
		// script looks for it.
		var muzic = Make("muzic");
		muzic.AddComponent<AudioSource>().clip = Clip("menu music");
		muzic.AddComponent<Muzic>();
	}

	static void Admob()
	{
		// Two ad objects come first, then one button per listed type, named after that type and
		// drawn with a sprite of the same name.
		Make("AdmobVNTISObject").AddComponent<AdmobVNTIS>();
		Make("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();
		Type[] buttons = { typeof(clickToShowBanner), typeof(clickToHideBanner), typeof(clickToShowMargin), typeof(clickToShowRules), typeof(clickToShowMarginAndThenAlign), typeof(clicktoloadinterstitial) };
		for (int i = 0; i < buttons.Length; i++)
		{
			// Buttons stack downward from y = 4 in steps of 1.6: 4, 2.4, 0.8, -0.8, -2.4, -4. Each
			// box is 1.4 high and leaves a 0.2 gap, so a click point falls in at most one.
			var b = Make(buttons[i].Name, 0, 4 - i * 1.6f, null, buttons[i].Name);
			Box(b, 4, 1.4f, false);
			b.AddComponent<GUIText>();
			// The GUIText is on the object before the button script is added. The non-generic
			// AddComponent takes a type known only at run time.
			b.AddComponent(buttons[i]);
		}
	}

	static void Test()
	{
		// A 3D trigger 8 wide at y = 30. Engine pairs 3D colliders only with 3D colliders, so the
		// car below also carries a BoxCollider besides its BoxCollider2D.
		var end = Make("end", 0, 30);
		end.AddComponent<BoxCollider>().isTrigger = true;
		end.GetComponent<BoxCollider>().size = new Vector3(8, 1, 1);
		end.AddComponent<end>();
		var left = Make("lefttexture").AddComponent<GUITexture>();
		// The left and right halves of the bottom third. On 800 by 480 they are Rect(0, 0, 400,
		// 160) and Rect(400, 0, 400, 160). TouchSteering and movement share both.
		left.pixelInset = new Rect(0, 0, Screen.width / 2, Screen.height / 3);
		var right = Make("righttexture").AddComponent<GUITexture>();
		right.pixelInset = new Rect(Screen.width / 2, 0, Screen.width / 2, Screen.height / 3);

		var car = Make("carcar");
		car.AddComponent<Rigidbody2D>();
		Box(car, 1, 1.6f, false);
		car.AddComponent<BoxCollider>().size = new Vector3(1, 1.6f, 1);
		var steering = car.AddComponent<TouchSteering>();
		steering.car = car;
		steering.car1 = Make("body", 0, 0, car, "car");
		steering.addspeed = 2;
		steering.maxspeed = 10;
		steering.LeftTexture = left;
		steering.RightTexture = right;
		car.AddComponent<car>();
		// The camera becomes a child of the car. The parent setter keeps its world position, so
		// localPosition is set afterwards to place it 3 above the car at z = -10.
		var cam = GameObject.Find("Main Camera");
		cam.transform.parent = car.transform;
		cam.transform.localPosition = new Vector3(0, 3, -10);
		var follow = cam.AddComponent<camera>();
		follow.mainCamera = cam.GetComponent<Camera>();
		follow.player = car;

		var light = Make("light", 0, 3);
		light.AddComponent<Light>();
		light.AddComponent<test>();
		var move = light.AddComponent<movement>();
		move.Speed = 6;
		move.Left = left;
		move.Right = right;
		Make("timer").AddComponent<ElapsedTimer>();

		// block1 to block10 and block0 are prefabs, outside the scene. The trigger child of block0
		// is part of that prefab too, so it only acts in copies. GenerationBlock and Generation
		// get the same array and the same block0.
		var blocks = Enumerable.Range(1, 10).Select(i => Engine.Prefab("block" + i)).ToArray();
		foreach (var b in blocks)
			b.AddComponent<SpriteRenderer>().sprite = Sprite(b.name);
		var block0 = Engine.Prefab("block0");
		block0.AddComponent<SpriteRenderer>().sprite = Sprite("block0");
		var trigger = new GameObject("trigger");
		trigger.transform.parent = block0.transform;
		trigger.AddComponent<BoxCollider>().isTrigger = true;
		trigger.GetComponent<BoxCollider>().size = new Vector3(8, 1, 1);
		var builder = trigger.AddComponent<GenerationBlock>();
		builder.Block = blocks;
		builder.Block0 = block0;
		var generation = Make("generation").AddComponent<Generation>();
		generation.Block0 = block0;
		generation.Block = blocks;
		var bgs = new List<GameObject>();
		// Three backgrounds, named and drawn as background0 to background2, each scaled to 8 by
		// 30. They go to Generation in that order and to screengame as a list.
		for (int i = 0; i < 3; i++)
		{
			var bg = Make("background" + i, 0, 0, null, "background" + i);
			bg.transform.localScale = new Vector3(8, 30, 1);
			bg.AddComponent<GetTexture>();
			bgs.Add(bg);
		}
		generation.Background0 = bgs[0];
		generation.Background1 = bgs[1];
		generation.Background2 = bgs[2];
		Make("screengame").AddComponent<screengame>().bgs = bgs;

		// The sign is the target of the 3D trigger at y = 10, two units below it. downboard at y =
		// 24 is a 2D trigger, so it pairs only with the car's 2D box.
		var sign = Make("sign", 3, 12, null, "sign");
		var destroyer = Make("destroi", 0, 10);
		destroyer.AddComponent<BoxCollider>().isTrigger = true;
		destroyer.GetComponent<BoxCollider>().size = new Vector3(8, 1, 1);
		destroyer.AddComponent<destroi>().TargetObject = sign;
		var down = Make("downboard", 0, 24);
		Box(down, 8, 1, true);
		down.AddComponent<DownBoard>();
	}

	static void Game()
	{
		// The camera is moved to y = 2 first, because the HUD objects below are made as its
		// children and Make positions them relative to it.
		var cam = GameObject.Find("Main Camera");
		cam.transform.position = new Vector3(0, 2, -10);

		// The status bar, ammo bars and lives ride with the camera; they start first, as the run reads them.
		var bar = Make("statusbar", 0, 4, cam);
		var status = bar.AddComponent<StatusBar>();
		// Seven slot objects, all at x = -2 under the bar, each named and drawn after its slot.
		// positions_component gets two offsets, -1.2 and -0.4.
		foreach (var slot in new[] { "pistol", "uzy", "ak", "drb", "magnet", "shield", "unlimited" })
			status.components.Add(Make(slot, -2, 0, bar, slot));
		status.positions_component.Add(new Vector3(-1.2f, 0, 0));
		status.positions_component.Add(new Vector3(-0.4f, 0, 0));
		var minus = Animated("minuslife", 0, 0, cam);
		minus.AddComponent<Minuslife>();
		status.minuslifeeffect = minus;
		// Twenty bullet marks, pula0 to pula19, climb from y = -3 in steps of 0.3, up to 2.7
		// within the progress bar.
		var ammo = Make("progressbar", 2.6f, 0, cam).AddComponent<ProgressBar>();
		for (int i = 0; i < 20; i++)
			ammo.puli.Add(Make("pula" + i, 0, -3 + i * 0.3f, ammo.gameObject, "pula"));
		var lives = Make("lives", 1.5f, 4.5f, cam);
		var end_position = Make("end_position", 2.6f, 4, cam);
		Box(end_position, 0.5f, 0.5f, true);
		// Kinematic, so Physics does not move it by velocity, yet it still counts as a body.
		// Engine skips pairs where neither collider has a Rigidbody2D, so this box can meet
		// body-less triggers such as the stars.
		end_position.AddComponent<Rigidbody2D>().isKinematic = true;
		end_position.AddComponent<FinishStarMotion>();
		var comet = Engine.Prefab("cameta");
		comet.AddComponent<SpriteRenderer>().sprite = Sprite("cameta");
		Make("cameta", 0, 0, cam).AddComponent<Cameta>().CametaObject = comet;
		var speedUp = Make("speedup", -2, 0, cam, "speedup");
		// speedup and newweapon are built hidden and are handed to Move through its fields below.
		speedUp.SetActive(false);
		var newWeapon = Make("newweapon", 0, 0, cam, "newweapon");
		newWeapon.SetActive(false);
		var upper = Make("upperboard", 0, 3, cam);
		var leftTexture = Make("lefttexture").AddComponent<GUITexture>();
		leftTexture.pixelInset = new Rect(0, 0, Screen.width / 2, Screen.height / 3);

		// The backgrounds first: the one with GetTexture steps the shared colour before the roads take it.
		var backgrounds = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			// Two backgrounds stacked 28.05 apart, with boxes exactly that high, so they tile end
			// to end. The += afterwards pushes them to z = 6. Each BackgroundMotion is given the
			// other one as newbg.
			backgrounds[i] = Make("background" + (i + 1), 0, i * 28.05f, null, "background");
			backgrounds[i].transform.localPosition += new Vector3(0, 0, 6);
			Box(backgrounds[i], 8, 28.05f, true);
		}
		backgrounds[0].AddComponent<GetTexture>();
		backgrounds[0].AddComponent<BackgroundMotion>().newbg = backgrounds[1];
		backgrounds[1].AddComponent<BackgroundMotion>().newbg = backgrounds[0];

		// The road: sixteen pieces, and on each segment three star groups of which one shows.
		var collection = Make("collection");
		var roads = collection.AddComponent<CollectionRoads>();
		for (int i = 0; i < 16; i++)
		{
			// Sixteen pieces named start, road1 to road14 and end. The star loop's condition also
			// checks i, so the first and last pieces get no stars. The others get groups at x =
			// -2.5, 0 and 2.5, and y = 5, 8 and 11.
			var road = Make(i == 0 ? "start" : i == 15 ? "end" : "road" + i, 0, 0, collection, "road");
			roads.roads.Add(road);
			for (int g = 1; g <= 3 && i > 0 && i < 15; g++)
				StarGroup("star" + g, road, (g - 2) * 2.5f, 2 + g * 3);
		}

		// Obstacle rows: three "snop" holders and a "board" strip that counts a tick as the car passes.
		var tukes = Make("tukes").AddComponent<GenerateTukes>();
		for (int i = 1; i <= 9; i++)
		{
			var row = Make("tuke" + i, 0, 0, tukes.gameObject);
			for (int s = 0; s < 3; s++)
				Make("snop", (s - 1) * 2.5f, 0, row);
			Box(Make("board", 0, -1, row), 8, 0.5f, true);
			row.SetActive(false);
			tukes.tukeslist.Add(row);
		}
		foreach (var name in new[] { "taxi", "bus", "truck" })
			tukes.Cars.Add(Prefab(name, name, 1, 1, false));

		var stars = Make("stars").AddComponent<GenerateStarts>();
		for (int i = 1; i <= 5; i++)
		{
			// Five star groups, all at the holder's origin and hidden, for GenerateStarts. The
			// meter textures are 1 by 1 placeholders.
			var group = StarGroup("stars" + i, stars.gameObject, 0, 0);
			group.SetActive(false);
			stars.startslist.Add(group);
		}
		stars.HeightBettwenStarts = 4;
		stars.end_position = end_position.transform;
		stars.progressBarEmpty = Texture("meter empty");
		stars.progressBarFull = Texture("meter full");

		// The chasing enemy, its destroy line below the car, and the runners it sends.
		var enemy = Make("enemy", 0, -4);
		Box(enemy, 8, 0.5f, true);
		var enemies = enemy.AddComponent<EnemyController>();
		// The destroy line sits one unit below the enemy, at y = -5 in the world. It is also
		// handed to Move as enemyBoard.
		enemies.positionForDestroyZomb = Make("destroyline", 0, -1, enemy).transform;
		// The runners are prefabs of type Down. The two zombies given to Move later are scene
		// objects of type Up.
		enemies.ZobbieRunner1 = Zombie(Engine.Prefab("runner1"), TypeZombie.Down);
		enemies.ZobbieRunner2 = Zombie(Engine.Prefab("runner2"), TypeZombie.Down);
		for (int i = 0; i < 3; i++)
			enemies.Sprit_Life_list.Add(Sprite("life" + i));
		enemies.IsSetActivateZomb = true;
		enemies.zombie_heart_human_1 = Clip("zombie heart 1");
		enemies.zombie_heart_human_2 = Clip("zombie heart 2");

		var car = Make("carcar");
		// The car's Rigidbody2D is also the body of every collider below it, because Engine looks
		// for one up the parents. So the magnet field and the car's own box are never tested
		// against each other.
		car.AddComponent<Rigidbody2D>();
		Box(car, 1, 1.6f, false);
		car.AddComponent<MeshRenderer>();
		car.AddComponent<CarColor>();
		var body = Make("car1", 0, 0, car, "car");
		var chicken = Animated("chicken", 0, 0, car);
		chicken.AddComponent<Hero>();
		var magnet = Make("magnitfield", 0, 0, car);
		Box(magnet, 6, 6, true);
		magnet.AddComponent<Magnite>();
		var plushka = Make("plushka", 0, 0, car).AddComponent<GeneratePlushka>();
		plushka.magnite = Pickup("magnit");
		plushka.shealder = Pickup("shealder");
		plushka.unlimitedWeaponMode = Pickup("unlimmitedWeapon");
		foreach (var type in new[] { TypeGun.Uzy, TypeGun.Ak, TypeGun.Drb })
		{
			// The enum names, lowercased, give the prefab and sprite names uzy, ak and drb. Each
			// gun is tagged weapon and keeps its type.
			var gun = Prefab(type.ToString().ToLower(), type.ToString().ToLower(), 0.8f, 0.8f, true);
			gun.tag = "weapon";
			gun.AddComponent<Gun>().type = type;
			plushka.gunslist.Add(gun);
		}
		var aura = Make("aura", 0, 0, car, "aura");
		aura.SetActive(false);

		var finish = Make("finish", 0, 3);
		Box(finish, 8, 0.5f, true);
		finish.AddComponent<FinishTriger>();

		var move = car.AddComponent<Move>();
		move.speedUp = speedUp;
		move.newWepon = newWeapon;
		move.Collection = collection;
		move.Chicken = chicken;
		move.car = car;
		move.car1 = body;
		move.finishTriger = finish;
		move.enemy = enemy;
		move.enemyBoard = enemies.positionForDestroyZomb.gameObject;
		move.MainCamera = cam;
		move.UpperBoard = upper;
		move.LeftTexture = leftTexture;
		move.backrgound = backgrounds[0];
		for (int i = 0; i < 2; i++)
			move.Zombies.Add(Zombie(Make("zombie" + (i + 1), i * 3 - 1.5f, -3), TypeZombie.Up));

		var coll = car.AddComponent<Coll>();
		coll.FinishScene = FinishScene();
		coll.play = Clip("game music");
		coll.pick = Clip("pick");
		coll.aura = aura;
		for (int i = 1; i <= 4; i++)
			coll.listLife.Add(Make("life" + i, 0, 0, lives, "lives" + i));
		for (int i = 0; i < 3; i++)
			coll.listLife[i].SetActive(false);

		var gunner = car.AddComponent<shooting>();
		var bullet = Prefab("bullet", "bullet", 0.2f, 0.4f, false);
		// The bullet prefab has the tag "bulled", a dynamic Rigidbody2D and a solid box; shooting
		// gets its Transform.
		bullet.tag = "bulled";
		bullet.AddComponent<Rigidbody2D>();
		bullet.AddComponent<Bulledlife>();
		gunner.bullet = bullet.transform;
		gunner.shot_pistol = Clip("shot pistol");
		gunner.shot_uzy = Clip("shot uzy");
		gunner.shot_ak = Clip("shot ak");
		gunner.shot_drb = Clip("shot drb");
		gunner.shot_fail = Clip("shot fail");
		gunner.shot_fail_puk = Clip("shot fail puk");

		// The explosion prefab has a 1 by 1 trigger box and the sprite boom.
		Make("boom").AddComponent<Boom>().boom = Prefab("boomeffect", "boom", 1, 1, true);
		Make("placeholder").AddComponent<PlaceholderBehaviour>();
		Make("leaf", 1, 12, null, "leaf").AddComponent<AcceleratingFall>();
		Make("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();
	}

	static GameObject StarGroup(string name, GameObject parent, float x, float y)
	{
		// Three stars at local y 0, 1 and 2, each tagged star, with a 0.5 trigger box and no
		// Rigidbody2D.
		var group = Make(name, x, y, parent);
		for (int i = 0; i < 3; i++)
		{
			var star = Make("star", 0, i, group, "star");
			star.tag = "star";
			Box(star, 0.5f, 0.5f, true);
		}
		return group;
	}

	static GameObject Zombie(GameObject go, TypeZombie type)
	{
		// Works the same on a prefab or a scene object. It adds a kinematic body, so the box can
		// meet others without being moved by Physics, and a life child 0.6 above, drawn as life0.
		go.AddComponent<SpriteRenderer>().sprite = Sprite("zombie");
		go.AddComponent<Animator>();
		Box(go, 0.8f, 0.8f, true);
		go.AddComponent<Rigidbody2D>().isKinematic = true;
		var zombie = go.AddComponent<ZombiController>();
		zombie.type = type;
		zombie.life = Make("life", 0, 0.6f, go, "life0");
		return go;
	}

	static GameObject Pickup(string name)
	{
		// A prefab with a 0.8 trigger box and Fishka; GeneratePlushka holds one each for magnit,
		// shealder and unlimmitedWeapon.
		var go = Prefab(name, name, 0.8f, 0.8f, true);
		go.AddComponent<Fishka>();
		return go;
	}

	/// <summary>The results screen that appears at the camera when a run ends or pauses.</summary>
	static GameObject FinishScene()
	{
		// The results screen is a prefab, so nothing on it wakes until a copy is made. Engine's
		// Clone remaps references, so a copy's digit lists point at the copy's digits.
		var root = Engine.Prefab("finishscene");
		root.AddComponent<AudioSource>().clip = Clip("finish music");
		var result = root.AddComponent<ResultController>();
		// One list of sprites, digit0 to digit9, is shared by ResultController and ZombResult.
		var numbers = Enumerable.Range(0, 10).Select(i => Sprite("digit" + i)).ToList();
		result.numbers = numbers;
		result.blood = Make("blood", 0, 0, root, "blood");
		result.bestrezultlist = Digits("best", 1, 1, root);
		result.distancelist = Digits("distance", 2, 0, root);
		var kills = Make("kills", 0, -1, root);
		var zombies = kills.AddComponent<ZombResult>();
		zombies.numbers = numbers;
		// The kills digits go to both scripts: zomblist on ResultController and on ZombResult is
		// one list.
		zombies.zomblist = result.zomblist = Digits("digits", 3, 0, kills);
		return root;
	}

	static List<GameObject> Digits(string name, int isBest, float y, GameObject parent)
	{
		// Four digit objects named 0 to 3, placed right to left from x = 1 in steps of 0.6 (1,
		// 0.4, -0.2, -0.8). Each gets an empty SpriteRenderer and an Animator. isBest goes to
		// every NumberCounter as given: 1 for best, 2 for distance, 3 for kills.
		var holder = Make(name, 0, y, parent);
		var digits = new List<GameObject>();
		for (int i = 0; i < 4; i++)
		{
			var digit = Make(i.ToString(), 1 - i * 0.6f, 0, holder);
			digit.AddComponent<SpriteRenderer>();
			digit.AddComponent<Animator>();
			digit.AddComponent<NumberCounter>().IsBest = isBest;
			digits.Add(digit);
		}
		return digits;
	}
}
