using UnityEngine;

public class IntroCam1 : MonoBehaviour {
	public GameObject car1;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	// Turns to face car1 every frame; car1 must be assigned or this throws.
	transform.LookAt(car1.transform);
	}
}
