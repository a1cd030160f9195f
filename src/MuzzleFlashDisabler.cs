/*
 * Flickers this object off and on through chained Invoke timers after MuzzleFlashOnner is called,
 * ending hidden after a random number of hides.
 */
using UnityEngine;

public class MuzzleFlashDisabler : MonoBehaviour {
	int counter;
	int timesToHide;

	public void MuzzleFlashOnner(){
		counter = 0;
		// Integer Random.Range excludes its upper bound, so this gives 2 to 6 hides.
		timesToHide = Random.Range(2,7);
		Invoke("HideFlash", 0.05f);
	}

	void HideFlash(){
		CancelInvoke("HideFlash");

		gameObject.SetActive(false);
		counter++;
		// Once the hides reach timesToHide, the flash stays hidden.
		if(timesToHide <= counter){
			CancelInvoke("ShowFlash");
		}else{
			Invoke("ShowFlash", 0.05f);
		}
	}

	void ShowFlash(){
		CancelInvoke("ShowFlash");

		gameObject.SetActive(true);
		Invoke("HideFlash", 0.09f);
	}
}
