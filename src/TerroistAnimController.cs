using UnityEngine;

public class TerroistAnimController : MonoBehaviour {

	//CALLED FROM GAMEPLAY CONTROLLER WHEN THE PLAYER DIES: THE ENEMY SHOOTS
	public void GameOver()
	{
		GetComponent<Animation>().Play("Fire");
	}
}
