/*
 * Loads the Rockets/Rocket_2_2 prefab from Resources once, when the scene starts, and sets the
 * instance's local position and rotation to fixed values.
 */
using UnityEngine;

public class Chapter2Stage2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject _instance = Instantiate(Resources.Load("Rockets/Rocket_2_2"), new Vector3(0,0,0), Quaternion.Euler(0, 0, 0)) as GameObject;
		_instance.transform.localPosition = new Vector3(657.2008f, -50.97699f, -429.0894f);
		_instance.transform.localRotation = Quaternion.Euler(0,-15.67749f,90);
	}
}
