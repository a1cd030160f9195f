/*
 * Loads the Rockets/Rocket_1_4 prefab from Resources once at scene start and sets the instance's
 * local position and rotation to fixed values.
 */
using UnityEngine;

public class Chapter1Stage4 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject _instance = Instantiate(Resources.Load("Rockets/Rocket_1_4"), new Vector3(0,0,0), Quaternion.Euler(0, 0, 0)) as GameObject;
		_instance.transform.localPosition = new Vector3(792.3082f, -50.20577f, -414.7254f);
		_instance.transform.localRotation = Quaternion.Euler(0,0,90);
	}
}
