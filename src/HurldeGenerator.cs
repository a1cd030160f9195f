using UnityEngine;

public class HurldeGenerator : MonoBehaviour {
	GameObject _hurdleSet;
	int enemCounter;
	void Start () {
		enemCounter = 0;
	}

	/// <summary>
	/// Loads the hurdle prefab named by chapter and stage and spawns it at this object's transform;
	/// for example, chapter 1, stage 3 loads Hurdles/Chapter_1_WayPoint_3.
	/// </summary>
	public void GenerateHurdelsAccordingToChapterAndMissions(int chapter, int stage){
		GameObject hurdlePrefab = Resources.Load("Hurdles/Chapter_"+chapter+"_WayPoint_"+stage) as GameObject;
		_hurdleSet = Instantiate(hurdlePrefab, transform.position, transform.rotation) as GameObject;
	}
}
