/*
 * Loads the Rockets/Rocket_1_6 prefab from Resources once, when the scene starts, and sets the
 * instance's local position and rotation to fixed values.
 */
using UnityEngine;

public class Chapter1Stage6 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject _instance = Instantiate(Resources.Load("Rockets/Rocket_1_6"), new Vector3(0,0,0), Quaternion.Euler(0, 0, 0)) as GameObject;
		_instance.transform.localPosition = new Vector3(512.0156f, -72.14251f, -907.4586f);
		_instance.transform.localRotation = Quaternion.Euler(0,-180,90);
	}
}
