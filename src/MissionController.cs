using UnityEngine;

/// <summary>
/// The chapter and stage the player selected; kept across scene loads, so a reload starts the
/// selected stage.
/// </summary>
public class MissionController : MonoBehaviour {
	public static MissionController Instance;
	[HideInInspector]public int selectedMission, selectedLevel;

	void Awake () {
		Instance = this;
		DontDestroyOnLoad(gameObject);
	}

	//UNLOCK THE STAGE AFTER THE SELECTED ONE, NEVER LOWERING A HIGHER UNLOCK
	public void UnLockedNextLevel()
	{
		string _unlockedKey = "UnlockedLevel_Chapter"+selectedMission;
		if(PlayerPrefs.GetInt(_unlockedKey) < selectedLevel+1)
		{
			PlayerPrefs.SetInt(_unlockedKey, selectedLevel+1);
		}
	}
}
