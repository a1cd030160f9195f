/*
 * Loads the Rockets/Rocket_2_3 prefab from Resources once at scene start and sets the instance's
 * local position and rotation to fixed values.
 */
using UnityEngine;

public class Chapter2Stage3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject _instance = Instantiate(Resources.Load("Rockets/Rocket_2_3"), new Vector3(0,0,0), Quaternion.Euler(0, 0, 0)) as GameObject;
		_instance.transform.localPosition = new Vector3(593.8198f, -77.71459f, -1036.491f);
		_instance.transform.localRotation = Quaternion.Euler(0,0,90);
	}
}
