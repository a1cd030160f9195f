using UnityEngine;

public class DisplayCurrentLevelTasks : MonoBehaviour {

	//SHOW CHAPTER, STAGE AND THE ENEMIES TO KILL
	public void ShowMissionStatement(int chapter, int wayPoint)
	{
		int _totalEnemies = GameObject.FindGameObjectWithTag("GamePlayController").GetComponent<GamePlayController>().totalEnemies;
		GetComponent<TextMesh>().text = "CHAPTER "+chapter+" STAGE "+wayPoint+": KILL "+_totalEnemies+" TERRORISTS";
	}
}
