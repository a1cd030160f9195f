using UnityEngine;
using Xunit;

// THE ENGINE STAND-IN IS ONE STATIC SCENE: ONE TEST AT A TIME
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StageTests {
	[Fact]
	public void UnlockingNeverLowersAHigherUnlock () {
		Engine.Reset();
		MissionController missions = new GameObject("MissionController").AddComponent<MissionController>();
		missions.selectedMission = 2;
		missions.selectedLevel = 5;
		MissionController.Instance.UnLockedNextLevel();
		Assert.Equal(6, PlayerPrefs.GetInt("UnlockedLevel_Chapter2"));
		missions.selectedLevel = 2;
		missions.UnLockedNextLevel();
		Assert.Equal(6, PlayerPrefs.GetInt("UnlockedLevel_Chapter2"));
		Assert.Equal(0, PlayerPrefs.GetInt("UnlockedLevel_Chapter1"));
	}
}
