// The game's scenes, built in code as Unity would load them: each holds what its scripts look up or
// bind, with blank sprites where art is wanted. The world is the x-z plane, seen from above.
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Build indices follow the order of adding: menu is 0, StoryMode_1 to 15 are 1 to 15, Garage
	/// 16, Timer 17, 2Players 18, Tutorial 19, and StoryMode2_1 to 15 are 20 to 34. Every story
	/// level is built by Level.
	/// </summary>
	public static void Register()
	{
		Add("menu", Menu);
		for (int i = 1; i <= 15; i++)
			Add("StoryMode_" + i, Level);
		Add("Garage", Garage);
		Add("Timer", Timer);
		Add("2Players", TwoPlayers);
		Add("Tutorial", Tutorial);
		for (int i = 1; i <= 15; i++)
			Add("StoryMode2_" + i, Level);
	}

	/// <summary>
	/// Names and builders are parallel lists, so a scene's name and builder share one index, which
	/// Engine.Load and LoadScene by name rely on.
	/// </summary>
	static void Add(string name, System.Action build)
	{
		SceneManager.names.Add(name);
		SceneManager.builders.Add(build);
	}

	/// <summary>
	/// The GameObject constructor puts the object into the scene being built; passing active false
	/// keeps it hidden until a script activates it.
	/// </summary>
	static GameObject New(string name, GameObject parent = null, bool active = true)
	{
		var o = new GameObject(name);
		o.activeSelf = active;
		if (parent != null)
			o.transform.SetParent(parent.transform);
		return o;
	}

	/// <summary>
	/// Every box sits at y 0 with height 50, so two boxes overlap whenever they overlap in x and z.
	/// For example, a 2-wide box at x 0 and one at x 1.5 give 1.5 * 2 = 3 &lt; 2 + 2.
	/// </summary>
	static GameObject Box(string name, string tag, float x, float z, float width, float depth, GameObject parent = null)
	{
		var o = New(name, parent);
		o.tag = tag;
		o.transform.position = new Vector3(x, 0, z);
		o.AddComponent<Collider>().size = new Vector3(width, 50, depth);
		return o;
	}

	static Text Label(string name, GameObject parent)
	{
		return New(name, parent).AddComponent<Text>();
	}

	static Image Picture(string name, GameObject parent, bool active = true)
	{
		return New(name, parent, active).AddComponent<Image>();
	}

	static Sprite Art(string name)
	{
		return new Sprite { name = name };
	}

	/// <summary>
	/// GetField finds only public fields and returns null for an unknown name, and SetValue on that
	/// null throws a NullReferenceException.
	/// </summary>
	static void Set(object script, string field, object value)
	{
		script.GetType().GetField(field).SetValue(script, value);
	}

	/// <summary>
	/// Turning 90 degrees about x points the camera straight down, so screen x is world x and
	/// screen y is world z. With the camera's 800 by 480 pixels, size 20 sees |z| up to 20 and |x|
	/// up to about 33.3.
	/// </summary>
	static Camera View(float size)
	{
		var camera = New("Camera").AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 50, 0);
		camera.transform.rotation = Quaternion.Euler(90, 0, 0);
		camera.orthographicSize = size;
		return camera;
	}

	/// <summary>
	/// The four panels start hidden and every level button starts disabled. The sixteen LVLsOb and
	/// LVLsBu entries get fifteen Stars sprites, at indices 0 to 14.
	/// </summary>
	static void Menu()
	{
		View(10);
		var menu = New("MenuSCR").AddComponent<MenuSCR>();
		menu.LVLs = New("LVLs", null, false);
		menu.POOP = New("POOP", null, false);
		menu.LVLs2 = New("LVLs2", null, false);
		menu.Choose = New("Choose", null, false);
		for (int i = 1; i <= 3; i++)
			Set(menu, "gwiazdka" + i, Art("gwiazdka" + i));
		for (int i = 1; i <= 14; i++)
			Set(menu, "empty" + i, Art("empty" + i));
		for (int i = 1; i <= 15; i++) {
			Set(menu, "LVLO" + i, Picture("LVLO" + i, menu.LVLs).gameObject);
			var button = Picture("LVL" + i, menu.LVLs).gameObject.AddComponent<Button>();
			button.enabled = false;
			Set(menu, "LVL" + i, button);
		}
		menu.LVLsOb = new GameObject[16];
		menu.LVLsBu = new Button[16];
		menu.Stars = new Sprite[15];
		for (int i = 0; i < 16; i++) {
			menu.LVLsOb[i] = Picture("LVLsOb" + i, menu.LVLs2).gameObject;
			menu.LVLsBu[i] = New("LVLsBu" + i, menu.LVLs2).AddComponent<Button>();
			menu.LVLsBu[i].enabled = false;
			if (i < 15)
				menu.Stars[i] = Art("Stars" + i);
		}
	}

	/// <summary>
	/// The prefab stays inactive, so it neither updates nor collides. Instantiate copies its
	/// components into an active clone, and every clone's Enemy points at this same Pieces object.
	/// </summary>
	static GameObject Zombie()
	{
		var pieces = New("Pieces", null, false);
		pieces.AddComponent<DeadPieces>();
		var zombie = Box("Zombie", "Zombie", 0, 0, 2, 2);
		zombie.activeSelf = false;
		zombie.AddComponent<Enemy>().Pieces = pieces;
		return zombie;
	}

	/// <summary>
	/// The eight hidden oblotnik objects are children of the car, so none can be active while the
	/// car is hidden.
	/// </summary>
	static Car Drive(string name, string tag, float x, float z, float yaw, bool hidden)
	{
		var car = Box(name, tag, x, z, 2, 2);
		car.activeSelf = !hidden;
		car.transform.rotation = Quaternion.Euler(278, yaw, 0);
		car.AddComponent<Renderer>();
		car.AddComponent<AudioSource>();
		var script = car.AddComponent<Car>();
		for (int i = 1; i <= 8; i++)
			Set(script, "oblotnik" + i, New("oblotnik" + i, car, false));
		return script;
	}

	/// <summary>
	/// The hearts, labels, buttons and pause objects are children of ALL, so hiding ALL hides them
	/// all. BloodEffect, LOSE, RES and LVLComplete are top-level, so they can show while ALL is
	/// hidden.
	/// </summary>
	static GameObject Hud(Car car, bool hidden)
	{
		var all = New("ALL", null, !hidden);
		car.ALL = all;
		car.Heart1 = New("Heart1", all);
		car.Heart2 = New("Heart2", all);
		car.Heart3 = New("Heart3", all);
		car.ScoreText = Label("Score", all);
		car.speed200 = Label("speed200", all);
		car.minigun = Label("minigun", all);
		car.slow = Label("slow", all);
		New("Right", all).AddComponent<DownstateButton>();
		New("Left", all).AddComponent<DownstateButton>();
		var pause = New("stop", all).AddComponent<stop>();
		pause.stap = New("stap", all);
		pause.start = New("start", all, false);
		car.BloodEffect = New("BloodEffect", null, false);
		car.LOSE = New("LOSE", null, false);
		car.RES = New("RES", null, false);
		car.LVLComplete = New("LVLComplete", null, false);
		return all;
	}

	/// <summary>
	/// DeclaredOnly leaves out inherited fields such as gameObject, so the second car keeps its own
	/// object. The other fields are copied as references, so both cars share one HUD, while each
	/// keeps its own oblotnik children.
	/// </summary>
	static void Share(Car from, Car to)
	{
		foreach (var field in typeof(Car).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			if (!field.Name.StartsWith("oblotnik"))
				field.SetValue(to, field.GetValue(from));
	}

	/// <summary>
	/// The car, HUD and Respawn all start hidden. The spawners and humans under Respawn stay
	/// inactive until Respawn is activated.
	/// </summary>
	static void Level()
	{
		View(20);
		var shop = New("Shop").AddComponent<Shop>();
		shop.Me = New("Me");
		shop.BrainT = Label("BrainT", shop.Me);
		shop.SpeedT = Label("SpeedT", shop.Me);
		shop.SlowT = Label("SlowT", shop.Me);
		shop.other = New("other", shop.Me);
		shop.BuyMore = New("BuyMore", shop.Me, false);
		shop.instruction = New("instruction", shop.Me);
		var car = Drive("Car", "CarTut", -25, 0, 0, true);
		car.EnemyValue = 4;
		shop.Car = car.gameObject;
		shop.All = Hud(car, true);
		var complete = car.LVLComplete.AddComponent<LVLCompletes>();
		complete.Car = car.gameObject;
		complete.Stars = Picture("Stars", car.LVLComplete).gameObject;
		complete.star1 = Art("star1");
		complete.star2 = Art("star2");
		complete.star3 = Art("star3");
		shop.Respawn = New("Respawn", null, false);
		var zombie = Zombie();
		zombie.GetComponent<Enemy>().Get = true;
		var spawner = New("RespawnPrefabs", shop.Respawn);
		spawner.transform.position = new Vector3(10, 0, 18);
		spawner.AddComponent<RespawnPrefabs>().EnemyPrefabs = zombie;
		var res = New("RES_2", shop.Respawn);
		res.transform.position = new Vector3(5, 0, 6);
		res.AddComponent<RES_2>().EnemyPrefabs = zombie;
		Walker("Human", "Human", -5, -12, 0, 3, shop.Respawn);
		var last = Walker("LastHuman", "Untagged", -21, -14, 0, 1, shop.Respawn).AddComponent<LastHuman>();
		last.LVLComplete = car.LVLComplete;
		last.ALL = car.ALL;
		Target("DIE", -19);
		Box("DEAD", "DEAD", 0, -19, 66, 2);
		Sides();
		// Marking it as a trigger makes overlaps send OnTriggerEnter to both sides instead of
		// OnCollisionEnter.
		Box("Caput", "Untagged", -25, 17, 16, 2).GetComponent<Collider>().isTrigger = true;
		var pieces = New("Mesh", null, false);
		Box("ElementsDestract", "Untagged", -15, 0, 2, 2).AddComponent<ElementsDestract>().Mesh = pieces;
		New("Mark").AddComponent<Mark>();
		New("spining").AddComponent<spining>();
	}

	/// <summary>
	/// The walls stand at x 31 and -32, each 40 deep, so they span z -20 to 20, the camera's full
	/// height at size 20.
	/// </summary>
	static void Sides()
	{
		Box("Wall", "PlaneColider", 31, 0, 2, 40);
		Box("Wall", "PlaneColider", -32, 0, 2, 40);
	}

	/// <summary>
	/// This marker has no collider, so it only gives a tagged position.
	/// </summary>
	static void Target(string tag, float z)
	{
		var target = New(tag);
		target.tag = tag;
		target.transform.position = new Vector3(0, 0, z);
	}

	static GameObject Walker(string name, string tag, float x, float z, float yaw, int speed, GameObject parent)
	{
		var human = Box(name, tag, x, z, 2, 2, parent);
		human.transform.rotation = Quaternion.Euler(0, yaw, 0);
		human.AddComponent<Renderer>();
		human.AddComponent<Humen>().Speed = speed;
		return human;
	}

	/// <summary>
	/// The eight blotnik boxes form two rows of four at x = -12 + 8 * ((i - 1) % 4). Numbers 1 to 4
	/// sit at z 4 and 5 to 8 at z -2, so i 6 lands at x -4, z -2. The first box is named blotnik
	/// with no number.
	/// </summary>
	static void Garage()
	{
		var garage = New("Garage").AddComponent<Garage>();
		garage.ThisCam = View(10);
		garage.Lajt = New("Lajt").transform;
		garage.owned = New("owned", null, false);
		garage.BUY = Box("BUY", "BUY", 0, -7, 6, 2);
		garage.BUY.activeSelf = false;
		garage.BrainT = Label("BrainT", null);
		for (int i = 1; i <= 8; i++) {
			Set(garage, "oblotnik" + i, New("oblotnik" + i, null, false));
			Set(garage, "price" + i, New("price" + i, null, false));
			Box(i == 1 ? "blotnik" : "blotnik" + i, "Untagged", -12 + 8 * ((i - 1) % 4), i <= 4 ? 4 : -2, 4, 4);
		}
		var car = New("car");
		car.AddComponent<Renderer>();
		car.AddComponent<CarInGarage>();
	}

	/// <summary>
	/// Timer and TwoPlayers both build this arena. The car and HUD start shown, two spawners stand
	/// at z 17 and -17, and DEADARENA walls 70 wide at z 21 and -21 lie just past the view's edge
	/// at 20.
	/// </summary>
	static Car Arena()
	{
		View(20);
		var car = Drive("Car", "CarTut", -25, 0, 0, false);
		car.EnemyValue = 1000;
		Hud(car, false);
		var zombie = Zombie();
		Spawner("respawn", 17, zombie);
		Spawner("respawn1", -17, zombie);
		Target("DIE", -19);
		Box("Wall", "DEADARENA", 0, 21, 70, 2);
		Box("Wall", "DEADARENA", 0, -21, 70, 2);
		Sides();
		New("back").AddComponent<back>();
		return car;
	}

	/// <summary>
	/// All four prefab fields hold the same zombie, so every spawn clones that one enemy.
	/// </summary>
	static void Spawner(string name, float z, GameObject zombie)
	{
		var spawner = New(name);
		spawner.transform.position = new Vector3(0, 0, z);
		var res = spawner.AddComponent<TimeRES>();
		res.EnemyPrefabs = res.EnemyPrefabs2 = res.EnemyPrefabs3 = res.EnemyPrefabs4 = zombie;
	}

	static void Timer()
	{
		Arena();
		var count = New("Count").AddComponent<Count>();
		count.min = Label("min", null);
		count.sec = Label("sec", null);
		count.tscmin = Label("tscmin", null);
		count.tssec = Label("tssec", null);
	}

	/// <summary>
	/// Find sees Right and Left only because Arena shows ALL, and Find returns active objects only.
	/// Right1 and Left1 join the shared HUD, and DIE2 at z 19 mirrors DIE at z -19.
	/// </summary>
	static void TwoPlayers()
	{
		var car = Arena();
		var second = Drive("Car2", "Multi", 25, 0, 180, false);
		Share(car, second);
		GameObject.Find("Right").GetComponent<DownstateButton>().x = true;
		GameObject.Find("Left").GetComponent<DownstateButton>().x = true;
		New("Right1", car.ALL).AddComponent<secDownstateButton>();
		New("Left1", car.ALL).AddComponent<secDownstateButton>();
		Target("DIE2", 19);
		var one = Walker("Human", "Human", -20, -15, 0, 3, null).GetComponent<Humen>();
		one.target = one.Get = true;
		Walker("Human", "Human", 20, 15, 180, 3, null).GetComponent<Humen>().Get = true;
	}

	/// <summary>
	/// Here the zombie is used directly as a live enemy, made active at z 10 and turned 180
	/// degrees, rather than kept as a hidden prefab.
	/// </summary>
	static void Tutorial()
	{
		View(20);
		var car = Drive("Car", "CarTut", -25, 0, 0, false);
		Hud(car, false);
		var zombie = Zombie();
		zombie.activeSelf = true;
		zombie.transform.position = new Vector3(0, 0, 10);
		zombie.transform.rotation = Quaternion.Euler(0, 180, 0);
		zombie.AddComponent<TutEnemy>();
		zombie.AddComponent<AudioSource>();
		Box("TutHuman", "Untagged", -22, -10, 2, 2).AddComponent<TutHuman>();
		Target("DIE", -19);
		Box("DEAD", "DEAD", 0, -19, 66, 2);
	}
}
