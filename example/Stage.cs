using System.Linq;
using UnityEngine;

/// <summary>
/// The engine's part: the stage scene (built anew on each load), the prefabs the scripts load, a
/// player's taps and shots, and what is on screen.
/// </summary>
public static class Stage {
	// THE MOST ENEMIES ANY STAGE NEEDS; EACH ENEMY SET HAS THIS MANY
	public const int EnemiesPerSet = 11;

	/// <summary>
	/// Looked up on each use because every scene build adds a new controller and a load drops the
	/// old one; throws when no controller is active.
	/// </summary>
	public static GamePlayController Controller => GameObject.FindWithTag("GamePlayController").GetComponent<GamePlayController>();

	//NEW RUN WITH THE STAGE SELECTED AND ITS SCENE LOADED
	public static void Begin (int chapter, int stage) {
		// Must come first: it clears the asset table that RegisterPrefabs fills, and it also
		// clears the roots, the timers and the prefs.
		Engine.Reset();
		RegisterPrefabs();
		// The level number is ignored, so every load rebuilds the same scene once the engine has
		// dropped all roots that are not persistent.
		Engine.SceneLoader = level => BuildScene();
		// Created before the scene: AddComponent runs its Awake at once, which sets Instance and
		// marks it persistent, so the chapter and stage survive reloads.
		MissionController missions = new GameObject("MissionController").AddComponent<MissionController>();
		missions.selectedMission = chapter;
		missions.selectedLevel = stage;
		BuildScene();
	}

	//A BUTTON'S TAP SENDS ITS MESSAGE TO THE GAMEPLAY CONTROLLER
	public static void Tap (string message) {
		GameObject.FindWithTag("GamePlayController").SendMessage(message);
	}

	//SHOOT AT THE FIRST ENEMY STILL STANDING (NOTHING WHEN NONE IS LEFT)
	public static void Shoot () {
		// FindWithTag gives the first active object tagged Enemies in scene order, or null once
		// all are hidden; Fire then only shows the flash.
		GameObject.Find("PlayerController(Clone)").GetComponent<FPSController>().Fire(GameObject.FindWithTag("Enemies"));
	}

	/// <summary>
	/// Advances the clock in 0.02-second frames, so 0.1 seconds is 5 frames, then logs the step.
	/// Throws when UIRoot or the controller is missing.
	/// </summary>
	public static void Show (string step, float seconds) {
		Engine.Run(seconds);
		GameObject player = GameObject.Find("PlayerController(Clone)");
		Debug.Log("== " + step);
		Debug.Log("  scene: " + string.Join(", ", Engine.Roots.Where(go => go.activeSelf).Select(go => go.name)));
		Debug.Log("  UIRoot: " + string.Join(", ", GameObject.Find("UIRoot").transform.Cast<Transform>().Select(ui =>
			ui.gameObject.name + (ui.GetComponent<TextMesh>() is TextMesh label ? " \"" + label.text + "\"" : ""))));
		Debug.Log("  skybox: " + RenderSettings.skybox?.name + ", fog " + RenderSettings.fog + (player != null ? ", player at " + player.transform.position : "")
			+ ", kills " + Controller.enemyKilled + "/" + Controller.totalEnemies);
	}

	static GameObject Prefab (string path) {
		// Named after the last path segment: "Chapter1/Chapter_1_Cam_3" gives "Chapter_1_Cam_3",
		// and a path with no slash is kept whole.
		GameObject prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
		// Registering removes it from the scene, so it only acts once a script instantiates it as
		// "name(Clone)".
		Engine.Register(path, prefab);
		return prefab;
	}

	static GameObject Child (GameObject parent, string name, string tag) {
		GameObject child = new GameObject(name) { tag = tag };
		// Setting the parent moves the child out of the scene roots and into the parent's
		// children.
		child.transform.parent = parent.transform;
		return child;
	}

	static void RegisterPrefabs () {
		foreach (string name in new[] { "Fade_In", "Fade_Out", "Fade_In_Complete", "Stage_Completed", "GameOver_MirrorSplatter", "GameOver" }) {
			Prefab(name);
		}
		Engine.Register("SkyBoxes/SkyBox1", new Material { name = "SkyBox1" });
		Engine.Register("SkyBoxes/SkyBox2", new Material { name = "SkyBox2" });
		Prefab("DisplayCurrentLevelTasks").AddComponent<TextMesh>().gameObject.AddComponent<DisplayCurrentLevelTasks>();
		Prefab("Btns_GamePlay").AddComponent<TextMesh>().gameObject.AddComponent<GamePlayButtonsController>();
		GameObject player = Prefab("PlayerController");
		player.AddComponent<FPSController>();
		player.AddComponent<SetPlayerPositionAndRange>();
		// Starts inactive; Fire finds it by searching inactive children too.
		Child(player, "MuzzleFlash", "Untagged").AddComponent<MuzzleFlashDisabler>().gameObject.SetActive(false);
		Child(player, "GunViewCam", "GunViewCam");
		// One intro camera, hurdle set, enemy set and rocket for each of 3 chapters by 15 stages.
		for (int c = 1; c <= 3; c++) {
			for (int s = 1; s <= 15; s++) {
				Animation intro = Prefab("Chapter" + c + "/Chapter_" + c + "_Cam_" + s).AddComponent<Animation>();
				intro.enabled = false;
				intro.clip = new AnimationClip { length = 3 };
				GameObject hurdles = Prefab("Hurdles/Chapter_" + c + "_WayPoint_" + s);
				//THE STAGE'S ROCKET SCRIPT, WHERE THE PROJECT HAS ONE
				System.Type rocketScript = typeof(GamePlayController).Assembly.GetType("Chapter" + c + "Stage" + s);
				if (rocketScript != null) {
					hurdles.AddComponent(rocketScript);
				}
				GameObject enemies = Prefab("Enemies/Chapter_" + c + "_Enemy_" + s);
				// All 11 are built even where the stage's total is lower, such as 5 for chapter 1
				// stage 3.
				for (int e = 1; e <= EnemiesPerSet; e++) {
					GameObject enemy = Child(enemies, "Terrorist_" + e, "Enemies");
					enemy.AddComponent<Animation>();
					enemy.AddComponent<TerroistAnimController>();
				}
				Prefab("Rockets/Rocket_" + c + "_" + s);
			}
		}
	}

	static GameObject Root (string name) {
		// Tagged with its own name so that FindWithTag can reach it.
		return new GameObject(name) { tag = name };
	}

	static void BuildScene () {
		// Set on every build; the stage-start test expects the game's scripts to have switched it
		// off.
		RenderSettings.fog = true;
		Root("UIRoot");
		Root("HurldeGenerator").AddComponent<HurldeGenerator>().transform.position = new Vector3(0, 0, 100);
		Root("SkyboxSetter").AddComponent<SkyboxSetter>();
		Root("City1");
		Root("City3");
		// Not made by Root, so it stays untagged and is found only by name.
		new GameObject("GoogleMobileAdsObj").AddComponent<AdBanner>();
		GameObject wayPoints = new GameObject("WayPoints");
		for (int c = 1; c <= 3; c++) {
			for (int s = 1; s <= 15; s++) {
				// Each way point gets its own spot: WayPoint_2_5 sits at (200, 0, 50) with a yaw
				// of 100 degrees.
				Transform wayPoint = Child(wayPoints, "WayPoint_" + c + "_" + s, "Untagged").transform;
				wayPoint.position = new Vector3(c * 100, 0, s * 10);
				wayPoint.rotation = Quaternion.Euler(0, s * 20, 0);
			}
		}
		// Added last, so its Awake, which AddComponent runs at once, already finds every other
		// root and way point.
		Root("GamePlayController").AddComponent<GamePlayController>();
	}
}
