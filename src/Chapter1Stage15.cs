/*
 * Loads the Rockets/Rocket_1_15 prefab from Resources once, when the scene starts, and sets the
 * instance's local position and rotation to fixed values.
 */
using UnityEngine;

public class Chapter1Stage15 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject _instance = Instantiate(Resources.Load("Rockets/Rocket_1_15"), new Vector3(0,0,0), Quaternion.Euler(0, 0, 0)) as GameObject;
		_instance.transform.localPosition = new Vector3(314.5262f, -39.57706f, -771.8849f);
		_instance.transform.localRotation = Quaternion.Euler(0,0,-90);
	}
}
