// Unity's part for this game, which scenes hold in Unity: its levels in build order and the objects each one builds.
using UnityEngine;
using UnityEngine.UI;

public static class Levels
{
	/// <summary>
	/// Registration order sets the build indices: MenuScene is level 0 and Level1NewEnv is level 1.
	/// Each builder runs later, at the end of the Engine.Frame in which its level is loaded.
	/// </summary>
	public static void List()
	{
		Engine.AddLevel("MenuScene", Menu);
		Engine.AddLevel("Level1NewEnv", Level1NewEnv);
	}

	/// <summary>
	/// The new GameObject joins the scene in its constructor and gets its Transform first, so the
	/// returned component shares its object with that Transform alone.
	/// </summary>
	public static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>
	/// Position is the box centre and size is its full extent. With isTrigger false, contacts with
	/// other solid boxes send OnCollisionEnter rather than OnTriggerEnter.
	/// </summary>
	public static GameObject Box(string name, string tag, Vector3 position, Vector3 size, bool isTrigger = false)
	{
		Collider box = Add<Collider>(name);
		box.gameObject.tag = tag;
		box.transform.position = position;
		box.size = size;
		box.isTrigger = isTrigger;
		return box.gameObject;
	}

	/// <summary>
	/// Builds a live car at the origin. The level passes each car through Engine.Prefab, while a
	/// test can use one where it stands. The indicators are children, so copying the car copies
	/// them too.
	/// </summary>
	public static GameObject Car()
	{
		GameObject car = Box("Car", "Traffic", new Vector3(), new Vector3(2, 2, 4));
		AITrafficMove move = car.AddComponent<AITrafficMove>();
		move.speed = 35;
		move.IndicatorLeft = new GameObject("IndicatorLeft");
		move.IndecatorRight = new GameObject("IndicatorRight");
		move.IndicatorLeft.transform.parent = car.transform;
		move.IndecatorRight.transform.parent = car.transform;
		return car;
	}

	static GameObject Inactive(string name)
	{
		GameObject inactive = new GameObject(name);
		inactive.SetActive(false);
		return inactive;
	}

	static void Menu()
	{
		MenuScript menu = Add<MenuScript>("Menu");
		menu.startMenu = Add<Canvas>("startMenu");
		menu.quitMenu = Add<Canvas>("quitMenu");
		menu.quitMenu.enabled = false;
		menu.startText = Add<Button>("startText");
		menu.exitText = Add<Button>("exitText");
		menu.pauseMenu = Inactive("pauseMenu");
		menu.exitPanel = Inactive("exitPanel");
		menu.btnPlay = Add<Button>("btnPlay").gameObject;
		menu.btnSetting = Add<Button>("btnSetting").gameObject;
		menu.timecicrleimage = Add<Image>("timecicrleimage");
		menu.anim = Add<Animator>("SettingBar");
	}

	static void Level1NewEnv()
	{
		// The rider's box sits 1 above the road centre against a y reach of 1.5, so it overlaps
		// the first road piece from the first frame. The three scripts below all sit on this one
		// object.
		GameObject rider = Box("Rider", "playerFatGuy", new Vector3(-16, 0.5f, 0), new Vector3(1, 2, 2));
		Add<Renderer>("Bike").transform.parent = rider.transform;
		AITrafficMoveSelf self = rider.AddComponent<AITrafficMoveSelf>();
		self.PowerUp1_Effects = new GameObject[] { Inactive("Nitro"), Inactive("Flame"), Inactive("Trail") };
		self.ShieldVehicle = Engine.Prefab(new GameObject("ShieldVehicle"));
		self.textScore = Inactive("Score");
		self.Text_Score = self.textScore.AddComponent<Text>();
		InfinityWorld world = rider.AddComponent<InfinityWorld>();
		// Two road pieces, each 130.3 long, laid end to end: the first spans z -65.15 to 65.15 and
		// the second 65.15 to 195.45.
		world.terrian1 = Box("objcollide", "Road", new Vector3(-15, -0.5f, 0), new Vector3(30, 1, 130.3f)).transform;
		world.terrian2 = Box("instacollider", "Road", new Vector3(-15, -0.5f, 130.3f), new Vector3(30, 1, 130.3f)).transform;
		LaneWiseSpawnTraffic spawner = rider.AddComponent<LaneWiseSpawnTraffic>();
		spawner.trafficprefabsLane1 = new GameObject[] { Engine.Prefab(Car()) };
		spawner.trafficprefabsLane2 = new GameObject[] { Engine.Prefab(Car()) };
		spawner.trafficprefabsLane3 = new GameObject[] { Engine.Prefab(Car()) };
		spawner.trafficprefabsLane4 = new GameObject[] { Engine.Prefab(Car()) };
		// These trigger boxes sit on the rider's line at x -16 and are reached at z 100 and z 150.
		Box("PowerUp1", "PowerUp1", new Vector3(-16, 0.5f, 100), new Vector3(2, 2, 2), true);
		Box("PowerUp2", "PowerUp2", new Vector3(-16, 0.5f, 150), new Vector3(2, 2, 2), true);
		Box("rayCube", "rayCube", new Vector3(-24, 0.5f, 300), new Vector3(1, 1, 4));
		GameController game = Add<GameController>("GameController");
		game.pausePanel = Inactive("pausePanel");
		game.lblScore = Add<Text>("lblScore");
		game.lblTimer = Add<Text>("lblTimer");
		Add<HealthBar>("HealthBar")._greenBar = Add<Image>("GreenBar");
	}
}
