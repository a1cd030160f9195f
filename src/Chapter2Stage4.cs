/*
 * Loads the Rockets/Rocket_2_4 prefab from Resources once at scene start and sets the instance's
 * local position and rotation to fixed values.
 */
using UnityEngine;

public class Chapter2Stage4 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject _instance = Instantiate(Resources.Load("Rockets/Rocket_2_4"), new Vector3(0,0,0), Quaternion.Euler(0, 0, 0)) as GameObject;
		_instance.transform.localPosition = new Vector3(731.9636f, -67.81697f, -981.2475f);
		_instance.transform.localRotation = Quaternion.Euler(0,90,90);
	}
}
