/*
 * Loads the Rockets/Rocket_1_1 prefab from Resources once, when the scene starts, and sets the
 * instance's local position and rotation to fixed values.
 */
using UnityEngine;

public class Chapter1Stage1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject _instance = Instantiate(Resources.Load("Rockets/Rocket_1_1"), new Vector3(0,0,0), Quaternion.Euler(0, 0, 0)) as GameObject;
		_instance.transform.localPosition = new Vector3(55.06894f, -71.91216f, -143.2238f);
		_instance.transform.localRotation = Quaternion.Euler(0,0.07516479f,90);
	}
}
