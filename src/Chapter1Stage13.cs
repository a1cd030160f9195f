/*
 * Loads the Rockets/Rocket_1_13 prefab from Resources once, when the scene starts, and sets the
 * instance's local position and rotation to fixed values.
 */
using UnityEngine;

public class Chapter1Stage13 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		GameObject _instance = Instantiate(Resources.Load("Rockets/Rocket_1_13"), new Vector3(0,0,0), Quaternion.Euler(0, 0, 0)) as GameObject;
		_instance.transform.localPosition = new Vector3(626.4255f, -64.48104f, -74.5255f);
		_instance.transform.localRotation = Quaternion.Euler(0,-180,90);
	}
}
