/*
 * Loads the Rockets/Rocket_1_3 prefab from Resources once, when the scene starts, and sets the
 * instance's local position and rotation to fixed values.
 */
using UnityEngine;

public class Chapter1Stage3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject _instance = Instantiate(Resources.Load("Rockets/Rocket_1_3"), new Vector3(0,0,0), Quaternion.Euler(0, 0, 0)) as GameObject;
		_instance.transform.localPosition = new Vector3(805.6281f, -59.12207f, -315.4967f);
		_instance.transform.localRotation = Quaternion.Euler(0,0.07516479f,90);
	}
}
