using UnityEngine;

public class SetPlayerPositionAndRange : MonoBehaviour {

	//PUT THE PLAYER ON THE STAGE'S WAY POINT
	public void SetPositionAndRange(int chapter, int wayPoint)
	{
		Transform _wayPoint = GameObject.Find("WayPoint_"+chapter+"_"+wayPoint).transform;
		transform.position = _wayPoint.position;
		transform.rotation = _wayPoint.rotation;
	}
}
