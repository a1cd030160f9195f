using UnityEngine;

public class FPSController : MonoBehaviour {
	[HideInInspector]public bool gameOver;

	/// <summary>
	/// Shoots at the target under the crosshair (null when it is on nothing); an active enemy hit
	/// is killed.
	/// </summary>
	public void Fire(GameObject target)
	{
		//FROZEN AFTER GAME OVER
		if(gameOver)
		{
			return;
		}
		//SHOW MUZZLE FLASH, WHICH ENDS HIDDEN
		MuzzleFlashDisabler _muzzleFlash = GetComponentInChildren<MuzzleFlashDisabler>(true);
		_muzzleFlash.gameObject.SetActive(true);
		_muzzleFlash.MuzzleFlashOnner();

		if(target != null && target.activeInHierarchy && target.tag == "Enemies")
		{
			target.SetActive(false);
			GameObject.FindGameObjectWithTag("GamePlayController").GetComponent<GamePlayController>().EnemyKilled();
		}
	}
}
