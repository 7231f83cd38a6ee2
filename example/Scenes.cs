/*
 * Builds each scene's objects in code: Register hands the three builders to Engine, and
 * Engine.Load runs one while Engine.building is set. Since AddComponent wakes no script during
 * that build, every field assigned after an AddComponent here, such as speed or the
 * BrickBrokenScript links, is in place before that script's Awake and OnEnable. Once a builder
 * returns, Engine wakes only the objects active in the hierarchy. Anything made with hidden, or
 * placed under the deactivated Crane, wakes later, when it is set active.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The three scenes, built in code and registered for Application.LoadLevel; plain objects stand
/// in for the art, named as the scripts look them up and wired as a scene would wire them.
/// </summary>
public static class Scenes {

	public static void Register() {
		// This order fixes the build indices for Application.LoadLevel(int): 0_MainMenu is 0,
		// 1_Levels is 1 and 2_GamePlay is 2.
		Engine.AddScene("0_MainMenu", mainMenu);
		Engine.AddScene("1_Levels", levels);
		Engine.AddScene("2_GamePlay", gamePlay);
	}

	/// <summary>
	/// The parent is set before the position, so x and y are local to the parent and z is always 0.
	/// For example, Left, at x -1 under BgCrane at (0, 5), sits at world (-1, 5, 0).
	/// </summary>
	static GameObject make(string name, GameObject parent = null, float x = 0, float y = 0) {
		var g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	/// <summary>
	/// The object is switched off while it holds only its Transform, so no script is sent OnDisable
	/// here; scripts added later stay asleep until SetActive(true).
	/// </summary>
	static GameObject hidden(string name, GameObject parent = null) {
		var g = make(name, parent);
		g.SetActive(false);
		return g;
	}

	static void mainMenu() {
		make("MainMenu").AddComponent<MainMenuEfftecs>();
		make("Title", null, 0, 2).transform.Rotate(new Vector3(0, 0, 30));
		make("Play", null, -20, -1.25f);
		make("RateUs", null, -20, -2);
		make("Dialog", null, 0, 10);
		var sound = make("BgSound");
		sound.AddComponent<AudioSource>();
		sound.AddComponent<BgSoundController>();
		foreach (var name in new[] { "collision", "partical1" }) {
			var particles = make(name);
			particles.AddComponent<ParticleSystem>();
			particles.AddComponent<Renderer>();
		}
		var background = make("Background");
		background.AddComponent<MeshRenderer>();
		background.AddComponent<bgScrollling>().speed = 0.1f;
	}

	/// <summary>The level screen, with the game's remaining effects on its decorations.</summary>
	static void levels() {
		make("Levels").AddComponent<LevelScript>();
		make("Arrow").AddComponent<ArrowEffect>();
		make("Button").AddComponent<ButtonEffect>();
		make("Gear").AddComponent<LoopRotate>();
		make("Wheel").AddComponent<Rotation>();
		make("ScaleButton").AddComponent<ScaleBtnEffect>();
		make("Clouds").AddComponent<ScrollScript>();
		var star = make("Star");
		star.AddComponent<tk2dSprite>();
		star.AddComponent<BlinkEffect>();
		make("Banner").AddComponent(new SlideEffect(90, 2, 90, "z"));
		var clock = make("Clock");
		clock.AddComponent<tk2dTextMesh>();
		clock.AddComponent<TimeHandler>();
	}

	static void gamePlay() {
		var hud = make("Main Camera");
		// The tag makes this the camera that Camera.main returns, as long as the object is active
		// and its Camera is enabled.
		hud.tag = "MainCamera";
		hud.AddComponent<Camera>();
		var timerBg = make("TimerBg", null, 0, 4);
		make("Timer", timerBg).AddComponent<tk2dTextMesh>();
		foreach (var name in new[] { "Gas", "Brake", "Steering Wheel" })
			make(name).AddComponent<Image>().color = new Color(1, 1, 1, 0);
		make("Pause", null, 0, 4);
		var bgCrane = make("BgCrane", null, 0, 5);
		var left = make("Left", bgCrane, -1);
		left.AddComponent<tk2dButton>();
		var right = make("Right", bgCrane, 1);
		right.AddComponent<tk2dButton>();
		make("CraneButton", bgCrane).AddComponent<Drag>();
		var map = make("map");
		// Each panel X sits at (0, 10) with a child XPicture at the panel's origin. The array
		// keeps the children, so picture[0] is PauseMenuPicture, [1] is TimeOver's, [2] is
		// GameOver's and [3] is LevelComplete's.
		var picture = new[] { "PauseMenu", "TimeOver", "GameOver", "LevelComplete", "Win" }
			.Select(name => make(name + "Picture", make(name, null, 0, 10))).ToArray();
		foreach (var p in picture) p.AddComponent<tk2dSprite>();
		// Level1 to Level8 are made in order, so LPlay[n - 1] is LevelN.
		var intro = Enumerable.Range(1, 8).Select(n => hidden("Level" + n)).ToArray();
		var arrows = new[] { hidden("LeftArrow"), hidden("DownArrow") };
		arrows[0].AddComponent<LeftArrowEffect>();
		arrows[1].AddComponent<DownArrowEffect>();

		var truck = make("Truck");
		truck.AddComponent<Rigidbody>().isKinematic = true;
		truck.AddComponent<BoxCollider>();
		var truckCamera = make("TruckCamera", truck);
		truckCamera.AddComponent<Camera>();
		make("Ball").AddComponent<Rigidbody>();
		make("DeliveryPoint").AddComponent<BoxCollider>();
		var obstacle = make("Obstacle");
		obstacle.tag = "gameover";
		obstacle.AddComponent<BoxCollider>();
		make("TrafficCar").tag = "TrafficCar";
		for (int i = 1; i <= 5; i++) make("tag" + i).transform.localScale = new Vector3(0, 0, 0);
		make("Tags").AddComponent<tagScript>();

		// The crane: Broker_Crane drives on four tyres; its body turns to face the next wall and
		// carries the swinging arm with the chain, hook and ball.
		var crane = make("Crane");
		var broker = make("Broker_Crane", crane);
		var tyres = Enumerable.Range(1, 4).Select(n => make("Tyre" + n, broker)).ToArray();
		// tryeror starts disabled, so when the crane becomes active only tryerotate is sent
		// OnEnable and starts its roll.
		foreach (var tyre in tyres) {
			tyre.AddComponent<tryerotate>();
			tyre.AddComponent<tryeror>().enabled = false;
		}
		var body = make("Crane_Body", broker);
		var arm = make("Crane_Arm", body);
		arm.transform.localEulerAngles = new Vector3(0, 180, 0);
		var parts = new[] { "Crane_Chain", "Crane_Hook", "Crane_Ball" }.Select(name => make(name, arm)).ToArray();
		foreach (var part in parts) part.AddComponent<Rigidbody>();
		var craneCamera = make("Crane_Camera", crane);
		craneCamera.AddComponent<Camera>();
		crane.SetActive(false);
		// cameras[0] is TruckCamera, which already has a Camera, and [1] to [6] are the hidden
		// CraneCamera1 to 6, so cameras[3] below is CraneCamera3.
		var cameras = new[] { truckCamera }.Concat(Enumerable.Range(1, 6).Select(n => hidden("CraneCamera" + n))).ToArray();
		foreach (var c in cameras.Skip(1)) c.AddComponent<Camera>();
		var controller = bgCrane.AddComponent<CraneController>();
		controller.left1 = left;
		controller.right1 = right;
		controller.crane = arm;

		// Twelve objects are named Brick, so a lookup by name such as Program.Get finds the first
		// one, under Wall1.
		var walls = Enumerable.Range(1, 4).Select(n => make("Wall" + n)).ToArray();
		foreach (var wall in walls)
			for (int i = 0; i < 3; i++) make("Brick", wall).AddComponent<Rigidbody>().isKinematic = true;
		var tower = make("WaterTower");
		make("Crane_Tower", tower);
		make("Water_Tower_Opaque", tower);
		var water = hidden("Water", tower);
		// A wall's walls list holds all four walls, while the tower's list holds only the tower
		// itself.
		foreach (var target in walls.Append(tower)) {
			target.AddComponent<AudioSource>();
			var brick = target.AddComponent<BrickBrokenScript>();
			brick.left = left;
			brick.right = right;
			brick.water = water;
			brick.cc = controller;
			brick.level = new[] { picture[3] };
			// In order: chain, hook, arm, body, ball, Crane_Camera, then CraneCamera3.
			brick.controls = new[] { parts[0], parts[1], arm, body, parts[2], craneCamera, cameras[3] };
			brick.walls = target == tower ? new[] { tower } : walls;
		}
		foreach (var marker in new[] { "2.1", "2.2", "2.3", "3.1", "3.2", "3.3", "4.1", "4.2", "4.3", "5.1", "5.2", "5.3", "6.1", "6.2", "6.3", "7.1", "8.1", "8.2", "8.3", "8.4" })
			make("Arrow" + marker).AddComponent<MeshRenderer>();
		var wallView = hidden("WallView");

		// CollisionScript and DeliveryPointScript both sit on Truck, so a message the host sends
		// to Truck reaches both.
		var collision = truck.AddComponent<CollisionScript>();
		collision.gameover = new[] { picture[2] };
		collision.map = map;
		var delivery = truck.AddComponent<DeliveryPointScript>();
		delivery.camer = cameras;
		delivery.wall = wallView;
		delivery.map = map;
		delivery.carne = truck;
		delivery.carne1 = crane;
		delivery.level = new[] { picture[3] };
		var play = timerBg.AddComponent<GamePlayScript>();
		play.wall = wallView;
		play.LPlay = intro;
		play.crane = new[] { crane };
		play.Truck = truck;
		play.camer = truckCamera;
		play.map = map;
		play.arrows = arrows;
		// GameOverPicture goes to CollisionScript instead, and LevelCompletePicture goes to the
		// bricks and to DeliveryPointScript.
		play.levelimage = new[] { picture[0], picture[1] };
		play.trye = tyres;
	}
}
