using UnityEngine;

public class MuzzleFlashDisabler : MonoBehaviour {
	int counter;
	int temp;

	public void MuzzleFlashOnner(){
		counter = 0;
		// Integer range excludes the max, so the flash hides 2 to 6 times.
		temp = Random.Range(2,7);
		Invoke("Abc", 0.05f);
	}

	void Abc(){
		CancelInvoke("Abc");

		gameObject.SetActive(false);
		counter++;
		// Once the hides reach temp, the flash stays hidden.
		if(temp <= counter){
			CancelInvoke("Xyz");
		}else{
			Invoke("Xyz", 0.05f);
		}
	}

	void Xyz(){
		CancelInvoke("Xyz");

		gameObject.SetActive(true);
		// Visible for 0.09s, then hidden for 0.05s.
		Invoke("Abc", 0.09f);
	}
}
