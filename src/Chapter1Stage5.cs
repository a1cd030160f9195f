/*
 * Loads the Rockets/Rocket_1_5 prefab from Resources once, when the scene starts, and sets the
 * instance's local position and rotation to fixed values.
 */
using UnityEngine;

public class Chapter1Stage5 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject _instance = Instantiate(Resources.Load("Rockets/Rocket_1_5"), new Vector3(0,0,0), Quaternion.Euler(0, 0, 0)) as GameObject;
		_instance.transform.localPosition = new Vector3(742.3214f, -61.67097f, -611.0784f);
		_instance.transform.localRotation = Quaternion.Euler(0, -15.67746f, 90);
	}
}
