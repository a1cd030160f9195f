/*
 * Loads the Rockets/Rocket_1_14 prefab from Resources once, when the scene starts, and sets the
 * instance's local position and rotation to fixed values.
 */
using UnityEngine;

public class Chapter1Stage14 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject _instance = Instantiate(Resources.Load("Rockets/Rocket_1_14"), new Vector3(0,0,0), Quaternion.Euler(0, 0, 0)) as GameObject;
		_instance.transform.localPosition = new Vector3(319.1157f, -72.44601f, -123.4875f);
		_instance.transform.localRotation = Quaternion.Euler(0,-86.26733f,90);
	}
}
