/*
 * Runs one stage of play. Awake fills an enemy-count table indexed by chapter and level. Start
 * uses MissionController's selected mission and level to set up the city, the intro camera and the
 * hurdles. A coroutine then fades in and shows the mission statement once the camera animation
 * ends. LoadRescoursesAfterFadeOut spawns the enemies, player and buttons; EnemyKilled counts
 * kills toward the table's total and schedules the completion screen. GameOver and RestartGame end
 * or reload the stage, and every spawned UI piece is parented under the UIRoot object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GamePlayController : MonoBehaviour {
	GameObject _introCam, _uiRoot;
	Animation _animation;
	int _chapterNumber, _wayPoint;
	HurldeGenerator _hurldeGenerator;
	SliderValueReceiver _sliderValueReceiver;
	/// <summary>
	/// Kill progress for the stage: EnemyKilled raises enemyKilled and compares it with
	/// totalEnemies, which InstantiateStage reads from enemyArray.
	/// </summary>
	[HideInInspector]public int totalEnemies, enemyKilled;
	SkyboxSetter _skyBoxSetter;
	GameObject _fadeInOut;
	GameObject _missionStatementDisplayer;
	GameObject _player;
	DisplayCurrentLevelTasks _displayCurrentLevelTasks;
	SetPlayerPositionAndRange _setPlayerPositionAndRange;
	GameObject enemies, btns_GamePlay;
	/// <summary>
	/// Set by the first StageCompleted run, so later scheduled calls return without spawning a
	/// second completion screen.
	/// </summary>
	bool gameCompleted;
	GameObject _stageCompleted;
	TerroistAnimController _terroistAnimController;
	GameObject bloodMirrorSplatter;
	
	/// <summary>
	/// Enemy counts indexed [chapter-1, level-1] for three chapters of fifteen levels each, so the
	/// chapter must be 1 to 3 and the level 1 to 15 or the lookup throws.
	/// </summary>
	int [,] enemyArray = new int [3,15];

	void Awake()
	{
		totalEnemies = 0;
		enemyKilled = 0;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// Looked up in Awake so both exist before Start reaches InstantiateStage, which uses the
		// hurdle generator, and before the later UI steps that parent to the root.
		_uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
		_hurldeGenerator = GameObject.FindGameObjectWithTag("HurldeGenerator").GetComponent<HurldeGenerator>();

		//CHAPTER 1
		enemyArray[0,0] = 4;
		enemyArray[0,1] = 4;
		enemyArray[0,2] = 5;
		enemyArray[0,3] = 6;
		enemyArray[0,4] = 6;
		enemyArray[0,5] = 8;
		enemyArray[0,6] = 8;
		enemyArray[0,7] = 9;
		enemyArray[0,8] = 10;
		enemyArray[0,9] = 10;
		enemyArray[0,10] = 10;
		enemyArray[0,11] = 8;
		enemyArray[0,12] = 9;
		enemyArray[0,13] = 10;
		enemyArray[0,14] = 9;

		//CHAPTER 2
		enemyArray[1,0] = 6;
		enemyArray[1,1] = 6;
		enemyArray[1,2] = 6;
		enemyArray[1,3] = 8;
		enemyArray[1,4] = 11;
		enemyArray[1,5] = 11;
		enemyArray[1,6] = 11;
		enemyArray[1,7] = 11;
		enemyArray[1,8] = 11;
		enemyArray[1,9] = 11;
		enemyArray[1,10] = 11;
		enemyArray[1,11] = 11;
		enemyArray[1,12] = 11;
		enemyArray[1,13] = 11;
		enemyArray[1,14] = 11;

		//CHAPTER 3
		enemyArray[2,0] = 4;
		enemyArray[2,1] = 4;
		enemyArray[2,2] = 4;
		enemyArray[2,3] = 4;
		enemyArray[2,4] = 4;
		enemyArray[2,5] = 4;
		enemyArray[2,6] = 4;
		enemyArray[2,7] = 4;
		enemyArray[2,8] = 4;
		enemyArray[2,9] = 4;
		enemyArray[2,10] = 4;
		enemyArray[2,11] = 4;
		enemyArray[2,12] = 4;
		enemyArray[2,13] = 4;
		enemyArray[2,14] = 4;
	}

	void Start () {
		InstantiateChapters();
		// Clears the stored head-shot count so each stage starts counting from zero.
		PlayerPrefs.SetInt("HeadShots",0);
		if (GameObject.Find("GoogleMobileAdsObj") != null) {
			GameObject.Find("GoogleMobileAdsObj").SendMessage("HideBanner");
		}
	}

	void InstantiateChapters()
	{
		if (GameObject.Find("GoogleMobileAdsObj") != null) {
			GameObject.Find("GoogleMobileAdsObj").SendMessage("HideBanner");
		}
		// The chapter comes from the selected mission; values 1 to 3 choose the skybox, the
		// removed city and the camera folder.
		_chapterNumber = MissionController.Instance.selectedMission;

		//SET SKYBOX
		_skyBoxSetter = GameObject.FindGameObjectWithTag("SkyboxSetter").GetComponent<SkyboxSetter>();
		if(_skyBoxSetter != null)
		{
			_skyBoxSetter.SetSkyBoxWithMissions(_chapterNumber);
		}

		//Destroy other city environments
		if(_chapterNumber == 1)
		{
			// Chapter 1 removes the City3 object, while chapters 2 and 3 both remove City1
			// instead.
			Destroy(GameObject.FindGameObjectWithTag("City3"));
		}else if(_chapterNumber == 2){
			Destroy(GameObject.FindGameObjectWithTag("City1"));
		}else if(_chapterNumber == 3){
			Destroy(GameObject.FindGameObjectWithTag("City1"));
		}

		InstantiateStage();
	}

	void InstantiateStage()
	{
		if (GameObject.Find("GoogleMobileAdsObj") != null) {
			GameObject.Find("GoogleMobileAdsObj").SendMessage("HideBanner");
		}
		_wayPoint = MissionController.Instance.selectedLevel;
		
		if(_chapterNumber == 1)
		{
			// The camera prefab path combines chapter and level; for example, chapter 2, level 5
			// loads Chapter2/Chapter_2_Cam_5.
			_introCam = Resources.Load("Chapter1/Chapter_1_Cam_"+_wayPoint) as GameObject;
		}else if(_chapterNumber == 2){
			_introCam = Resources.Load("Chapter2/Chapter_2_Cam_"+_wayPoint) as GameObject;
		}else if(_chapterNumber == 3){
			_introCam = Resources.Load("Chapter3/Chapter_3_Cam_"+_wayPoint) as GameObject;
		}
		
		// Replaces the loaded prefab reference with a scene instance placed at the prefab's own
		// position and rotation; FadeInOut destroys this instance later.
		_introCam = Instantiate(_introCam, _introCam.transform.position, _introCam.transform.rotation) as GameObject;
		_animation = _introCam.GetComponent<Animation>();
		// Turns on the intro camera's animation; its clip length plus 0.2 seconds sets how long
		// FadeInOut waits.
		_animation.enabled = true;
		
		//Call FadeInOut after animation length completes
		StartCoroutine(FadeInOut(_animation.clip.length+0.2f));
		
		_hurldeGenerator.GenerateHurdelsAccordingToChapterAndMissions(_chapterNumber, _wayPoint);

		// Example: chapter 2, level 5 reads enemyArray[1,4], which is 11, the number of kills
		// EnemyKilled needs before completion.
		totalEnemies = enemyArray[_chapterNumber-1,_wayPoint-1];
	}

	//CALL TO INSATANTIATE/DESTROY OBJECTS AFTER POSITION START TO ROTATE
	IEnumerator FadeInOut (float animLength) {
		yield return new WaitForSeconds(animLength);
		
		//INSTANTIATE FADE IN EFFECTS
		_fadeInOut = Resources.Load("Fade_In") as GameObject;
		Instantiate(_fadeInOut, _fadeInOut.transform.position, _fadeInOut.transform.rotation);
		
		//INSTANTIATE STAGE DECRIPTION
		_missionStatementDisplayer = Instantiate(Resources.Load ("DisplayCurrentLevelTasks"), transform.position, transform.rotation) as GameObject;
		// Parented under the UI root with zero position, no rotation and unit scale, so it sits at
		// the root's origin.
		_missionStatementDisplayer.transform.parent = _uiRoot.transform;
		_missionStatementDisplayer.transform.localPosition = new Vector3(0,0,0);
		_missionStatementDisplayer.transform.localRotation = Quaternion.Euler(0,0,0);
		_missionStatementDisplayer.transform.localScale = new Vector3(1,1,1);
		_displayCurrentLevelTasks = _missionStatementDisplayer.GetComponent<DisplayCurrentLevelTasks>();
		_displayCurrentLevelTasks.ShowMissionStatement(_chapterNumber, _wayPoint);
		
		//DESTORY INTRO CAM
		Destroy(_introCam);
	}

	/// <summary>
	/// Expects FadeInOut to have run, since this destroys the mission display that the coroutine
	/// created, and then spawns the stage's enemies, player and gameplay buttons.
	/// </summary>
	public void LoadRescoursesAfterFadeOut()
	{

		//INSTANTIATE FADE OUT EFFECTS
		_fadeInOut = Resources.Load("Fade_Out") as GameObject;
		Instantiate(_fadeInOut, _fadeInOut.transform.position, _fadeInOut.transform.rotation);
		
		//Destroy mission statement text
		Destroy(_missionStatementDisplayer);
		
		//INSTANTIATE  CURRENT STAGE ENEMIES
		enemies = Instantiate(Resources.Load ("Enemies/Chapter_"+_chapterNumber+"_Enemy_"+_wayPoint), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		
		//INSTANTIATE PLAYER
		_player = Instantiate(Resources.Load ("PlayerController"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		_setPlayerPositionAndRange = _player.GetComponent<SetPlayerPositionAndRange>();
		_setPlayerPositionAndRange.SetPositionAndRange(_chapterNumber, _wayPoint);
		
		//INSTANTIATE PAUSE AND THROW BUTTONS
		btns_GamePlay = Instantiate(Resources.Load ("Btns_GamePlay"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		if(btns_GamePlay != null)
		{
			btns_GamePlay.transform.parent = _uiRoot.transform;
			btns_GamePlay.transform.localPosition = new Vector3(0, 0, 0);
			btns_GamePlay.transform.localScale = new Vector3(1, 1, 1);
		}
		// The buttons get the same table entry that set totalEnemies, which is the enemy count for
		// this chapter and level.
		btns_GamePlay.GetComponent<GamePlayButtonsController>().StartCallsFromGamePlayController(enemyArray[(_chapterNumber-1), (_wayPoint-1)]);
		Resources.UnloadUnusedAssets();
	}

	//-------CALLED FROM FPS CONTROLLER-----
	public void EnemyKilled()
	{
		enemyKilled++;
		Debug.Log("enemyKilled : " +enemyKilled);
		Debug.Log("total enemy " +totalEnemies);
		// The check uses >= and runs on every kill, so each kill at or past the total schedules
		// StageCompleted again after 3.5 seconds; gameCompleted lets only the first run show the
		// screen.
		if(enemyKilled >= totalEnemies)
		{
			Invoke ("StageCompleted",3.5f);
		}
	}

	void StageCompleted()
	{
		if(gameCompleted)
		{
			return;
		}
		Debug.Log("StageCompleted");
		_stageCompleted = null;
		gameCompleted = true;
		_stageCompleted = Instantiate(Resources.Load ("Stage_Completed"), new Vector3(0,0,0), Quaternion.Euler(0, 0, 0)) as GameObject;
		_stageCompleted.transform.parent = _uiRoot.transform;
		_stageCompleted.transform.localPosition = new Vector3(0,0,0);
		_stageCompleted.transform.localScale = new Vector3(1,1,1);
		
		// Unlocks the next level, then advances selectedLevel so the next InstantiateStage run
		// reads the following level.
		MissionController.Instance.UnLockedNextLevel();
		MissionController.Instance.selectedLevel ++;
	}

	public void GameOver()
	{
		//INSTANTIATE BLOOD SPLLATER
		bloodMirrorSplatter = Instantiate(Resources.Load("GameOver_MirrorSplatter"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		bloodMirrorSplatter.transform.parent = _uiRoot.transform;
		bloodMirrorSplatter.transform.localPosition = new Vector3(1, 1, 1);
		bloodMirrorSplatter.transform.localScale = new Vector3(1, 1, 1);
		
		//FREEZE PLAYER
		_player.GetComponent<FPSController>().gameOver = true;
		
		//SHOOT ALL ENEMIES
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemies");
		foreach(GameObject enemy in enemies)
		{
			// Only enemies that are active in the hierarchy and carry a TerroistAnimController get
			// the game-over call.
			if(enemy.activeInHierarchy)
			{
				_terroistAnimController = enemy.GetComponent<TerroistAnimController>();
				if(_terroistAnimController != null)
				{
					_terroistAnimController.GameOver();
				}
			}
		}
		
		//DISABLE GUN VIEW CAM
		GameObject.FindWithTag("GunViewCam").SetActive(false);
		
		//CALL GAME OVER AFTER TIME INTERVAL
		Invoke ("CallToGameOver", 2.0f);
	}
	
	void CallToGameOver()
	{
		
		// Runs two seconds after GameOver; cancelling its own pending calls means several GameOver
		// calls within that window still build only one game-over screen.
		CancelInvoke("CallToGameOver");
		GameObject _gameOverScreen = Instantiate(Resources.Load ("GameOver"), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
		_gameOverScreen.transform.parent = _uiRoot.transform;
		_gameOverScreen.transform.localPosition = new Vector3(0, 0, 0);
		_gameOverScreen.transform.localScale = new Vector3(1, 1, 1);
	}
	
	public void RestartGame()
	{
		_fadeInOut = Resources.Load("Fade_In_Complete") as GameObject;
		Instantiate(_fadeInOut, _fadeInOut.transform.position, _fadeInOut.transform.rotation);
		// Reloads the active scene by index, which rebuilds this controller and resets its
		// counters, completion flag and enemy table.
		Application.LoadLevel(Application.loadedLevel);
	}
}
