using UnityEngine;

public class GamePlayButtonsController : MonoBehaviour {
	GamePlayController _gamePlayController;
	TextMesh _killsText;
	int _totalEnemies;

	public void StartCallsFromGamePlayController(int totalEnemies)
	{
		_totalEnemies = totalEnemies;
		_gamePlayController = GameObject.FindGameObjectWithTag("GamePlayController").GetComponent<GamePlayController>();
		_killsText = GetComponent<TextMesh>();
	}

	// Update is called once per frame
	void Update () {
		//SHOW KILLS OUT OF THE STAGE'S ENEMIES
		_killsText.text = _gamePlayController.enemyKilled+"/"+_totalEnemies;
	}
}
