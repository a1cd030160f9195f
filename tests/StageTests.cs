using System.Linq;
using UnityEngine;
using Xunit;

// THE ENGINE STAND-IN IS ONE STATIC SCENE: ONE TEST AT A TIME
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StageTests {
	/// <summary>
	/// At 3.3 seconds the mission text is up, since it is absent at 3.1 and present at 3.3; the tap
	/// dismisses it, and 0.1 seconds lets the fight's objects start.
	/// </summary>
	static void Dismissed (int chapter, int stage) {
		Stage.Begin(chapter, stage);
		Engine.Run(3.3f);
		Stage.Tap("LoadRescoursesAfterFadeOut");
		Engine.Run(0.1f);
	}

	/// <summary>
	/// Throws when the object is missing or is a root.
	/// </summary>
	static string ParentOf (string name) => GameObject.Find(name).transform.parent.gameObject.name;

	[Theory]
	[InlineData(1, "SkyBox1(Clone)", "City3", "City1", 5)]
	[InlineData(2, "SkyBox2(Clone)", "City1", "City3", 6)]
	public void StartingAStageSetsUpItsChapterAndIntro (int chapter, string skybox, string destroyed, string kept, int total) {
		// Cleared first so the assertion shows that the scripts set it.
		Screen.sleepTimeout = 0;
		Stage.Begin(chapter, 3);
		// Set after Begin, because Begin's reset would clear it, and before any frame runs, so the
		// check below proves the stage start cleared it.
		PlayerPrefs.SetInt("HeadShots", 7);
		Engine.Run(0.1f);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal(0, PlayerPrefs.GetInt("HeadShots"));
		Assert.True(GameObject.Find("GoogleMobileAdsObj").GetComponent<AdBanner>().hidden);
		Assert.Equal(skybox, RenderSettings.skybox.name);
		Assert.False(RenderSettings.fog);
		Assert.Null(GameObject.Find(destroyed));
		Assert.NotNull(GameObject.Find(kept));
		Assert.True(GameObject.Find("Chapter_" + chapter + "_Cam_3(Clone)").GetComponent<Animation>().enabled);
		// The hurdles clone is expected at the generator's position, which BuildScene sets to (0,
		// 0, 100).
		Assert.Equal(GameObject.Find("HurldeGenerator").transform.position, GameObject.Find("Chapter_" + chapter + "_WayPoint_3(Clone)").transform.position);
		// At stage 3 the total is 5 in chapter 1 and 6 in chapter 2, below the 11 enemies built.
		Assert.Equal(total, Stage.Controller.totalEnemies);
	}

	[Fact]
	public void MissionStatementFollowsTheIntro () {
		Stage.Begin(1, 3);
		// 3.1 seconds then 0.2 more brackets the moment the mission text appears.
		Engine.Run(3.1f);
		Assert.Null(GameObject.Find("DisplayCurrentLevelTasks(Clone)"));
		Engine.Run(0.2f);
		Assert.NotNull(GameObject.Find("Fade_In(Clone)"));
		Assert.Equal("UIRoot", ParentOf("DisplayCurrentLevelTasks(Clone)"));
		Assert.Equal("CHAPTER 1 STAGE 3: KILL 5 TERRORISTS", GameObject.Find("DisplayCurrentLevelTasks(Clone)").GetComponent<TextMesh>().text);
		Assert.Null(GameObject.Find("Chapter_1_Cam_3(Clone)"));
	}

	[Fact]
	public void DismissingTheMissionTextStartsTheFight () {
		Dismissed(2, 5);
		Assert.NotNull(GameObject.Find("Fade_Out(Clone)"));
		Assert.Null(GameObject.Find("DisplayCurrentLevelTasks(Clone)"));
		// All 11 enemies of the set are active, not only the stage's total.
		Assert.Equal(Stage.EnemiesPerSet, GameObject.FindGameObjectsWithTag("Enemies").Length);
		Transform player = GameObject.Find("PlayerController(Clone)").transform, wayPoint = GameObject.Find("WayPoint_2_5").transform;
		Assert.Equal(wayPoint.position, player.position);
		Assert.Equal(wayPoint.rotation, player.rotation);
		Assert.Equal("UIRoot", ParentOf("Btns_GamePlay(Clone)"));
		// Nothing killed yet; this stage's label shows 11 as its total.
		Assert.Equal("0/11", GameObject.Find("Btns_GamePlay(Clone)").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void OnlyActiveEnemiesCountAsKills () {
		Dismissed(1, 3);
		GameObject enemy = GameObject.FindWithTag("Enemies");
		FPSController player = GameObject.Find("PlayerController(Clone)").GetComponent<FPSController>();
		player.Fire(enemy);
		// A second shot at the now-hidden enemy, a shot at a root that is not an enemy and a shot
		// at nothing each count no kill.
		player.Fire(enemy);
		player.Fire(GameObject.Find("City1"));
		player.Fire(null);
		Assert.False(enemy.activeSelf);
		Assert.Equal(1, Stage.Controller.enemyKilled);
	}

	[Fact]
	public void KillingTheTotalCompletesTheStageOnce () {
		Dismissed(1, 3);
		// Six shots for a total of 5: the sixth kills one of the extra enemies, so the label reads
		// 6/5.
		for (int shot = 0; shot < 6; shot++) {
			Stage.Shoot();
		}
		// Completion shows up between 3.4 and 3.6 seconds after the last kill.
		Engine.Run(3.4f);
		Assert.Null(GameObject.Find("Stage_Completed(Clone)"));
		Engine.Run(0.2f);
		Assert.Equal("UIRoot", ParentOf("Stage_Completed(Clone)"));
		Assert.Equal("6/5", GameObject.Find("Btns_GamePlay(Clone)").GetComponent<TextMesh>().text);
		// A kill after completion must not add a second Stage_Completed.
		Stage.Shoot();
		Engine.Run(4);
		Assert.Single(GameObject.Find("UIRoot").transform.Cast<Transform>(), ui => ui.gameObject.name == "Stage_Completed(Clone)");
		// The selection moves from stage 3 to 4, and chapter 1's unlock becomes 4.
		Assert.Equal(4, MissionController.Instance.selectedLevel);
		Assert.Equal(4, PlayerPrefs.GetInt("UnlockedLevel_Chapter1"));
	}

	[Fact]
	public void GameOverFreezesThePlayerAndEnemiesShoot () {
		Dismissed(1, 3);
		Stage.Controller.GameOver();
		Assert.Equal("UIRoot", ParentOf("GameOver_MirrorSplatter(Clone)"));
		// After game over the player is frozen, so this shot kills nothing.
		Stage.Shoot();
		Assert.Equal(0, Stage.Controller.enemyKilled);
		Assert.All(GameObject.FindGameObjectsWithTag("Enemies"), enemy => Assert.True(enemy.GetComponent<Animation>().IsPlaying("Fire")));
		Assert.Null(GameObject.FindWithTag("GunViewCam"));
		// The GameOver screen appears between 1.9 and 2.1 seconds after the player is hit.
		Engine.Run(1.9f);
		Assert.Null(GameObject.Find("GameOver(Clone)"));
		Engine.Run(0.2f);
		Assert.Equal("UIRoot", ParentOf("GameOver(Clone)"));
	}

	[Fact]
	public void NextAfterACompletedStageStartsTheNextStage () {
		Dismissed(1, 3);
		for (int shot = 0; shot < 5; shot++) {
			Stage.Shoot();
		}
		// 3.6 seconds is past the completion delay; tapping Next shows the fade at once, and the
		// load runs within the next 0.1 seconds.
		Engine.Run(3.6f);
		Stage.Tap("RestartGame");
		Assert.NotNull(GameObject.Find("Fade_In_Complete(Clone)"));
		Engine.Run(0.1f);
		Assert.Null(GameObject.Find("Stage_Completed(Clone)"));
		Assert.NotNull(GameObject.Find("Chapter_1_Cam_4(Clone)"));
		Assert.Equal(0, Stage.Controller.enemyKilled);
		// The stage 4 scene is fresh, with no kills and its own total of 6.
		Assert.Equal(6, Stage.Controller.totalEnemies);
	}

	[Fact]
	public void UnlockingNeverLowersAHigherUnlock () {
		Stage.Begin(2, 5);
		// Stage 5 unlocks 6; setting stage 2 would unlock only 3, which is below 6, so the value
		// stays; chapter 1's key stays at 0.
		MissionController.Instance.UnLockedNextLevel();
		Assert.Equal(6, PlayerPrefs.GetInt("UnlockedLevel_Chapter2"));
		MissionController.Instance.selectedLevel = 2;
		MissionController.Instance.UnLockedNextLevel();
		Assert.Equal(6, PlayerPrefs.GetInt("UnlockedLevel_Chapter2"));
		Assert.Equal(0, PlayerPrefs.GetInt("UnlockedLevel_Chapter1"));
	}

	[Fact]
	public void StagesWithARocketScriptGetTheirRocket () {
		Stage.Begin(1, 3);
		Engine.Run(0.1f);
		Transform rocket = GameObject.Find("Rocket_1_3(Clone)").transform;
		// Exact values expected from stage 1-3's rocket script.
		Assert.Equal(new Vector3(805.6281f, -59.12207f, -315.4967f), rocket.position);
		Assert.Equal(new Vector3(0, 0.07516479f, 90), rocket.rotation.eulerAngles);
		// A second Begin also shows that the reset clears the previous stage's rocket.
		Stage.Begin(1, 2);
		Engine.Run(0.1f);
		Assert.DoesNotContain(Engine.Roots, go => go.name.StartsWith("Rocket"));
	}

	[Fact]
	public void MuzzleFlashBlinksAndEndsHidden () {
		Dismissed(1, 3);
		GameObject flash = GameObject.Find("PlayerController(Clone)").GetComponentInChildren<MuzzleFlashDisabler>(true).gameObject;
		Stage.Shoot();
		int hides = 0;
		// 100 frames are 2 seconds; each frame in which the flash goes from shown to hidden counts
		// as one blink.
		for (int frame = 0; frame < 100; frame++) {
			bool shown = flash.activeSelf;
			Engine.Step(0.02f);
			hides += shown && !flash.activeSelf ? 1 : 0;
		}
		Assert.InRange(hides, 2, 6);
		Assert.False(flash.activeSelf);
	}

	[Fact]
	public void ClearingUsedItemsDestroysOnlyTheTaggedOnes () {
		// No Begin here, so there is no controller, only the objects built below.
		Engine.Reset();
		foreach (string tag in new[] { "UnUsedItem", "Police_Die", "Untagged" }) {
			new GameObject(tag) { tag = tag };
		}
		new GameObject("Items").AddComponent<DestroyUsedItems>().UnusedItemsdestroyer();
		Assert.Null(GameObject.Find("UnUsedItem"));
		Assert.Null(GameObject.Find("Police_Die"));
		Assert.NotNull(GameObject.Find("Untagged"));
	}

	[Fact]
	public void IntroCam1FacesTheCarAsItMoves () {
		Engine.Reset();
		IntroCam1 cam = new GameObject("IntroCam1").AddComponent<IntroCam1>();
		cam.car1 = new GameObject("car1");
		cam.car1.transform.position = new Vector3(10, 0, 0);
		Engine.Step(0.02f);
		// Car at (10, 0, 0): atan2(10, 0) gives a yaw of 90 degrees; at (0, 0, 10) the yaw is 0.
		// One Step runs Start, then Update.
		Assert.Equal(90, cam.transform.rotation.eulerAngles.y, 3);
		cam.car1.transform.position = new Vector3(0, 0, 10);
		Engine.Step(0.02f);
		Assert.Equal(0, cam.transform.rotation.eulerAngles.y, 3);
	}

	[Fact]
	public void OtherMissionsLeaveSkyboxAndFog () {
		Material sky = new Material();
		RenderSettings.skybox = sky;
		RenderSettings.fog = true;
		// Mission 4 changes neither setting, so the same Material instance and fog stay in place.
		new GameObject("SkyboxSetter").AddComponent<SkyboxSetter>().SetSkyBoxWithMissions(4);
		Assert.Same(sky, RenderSettings.skybox);
		Assert.True(RenderSettings.fog);
	}
}
