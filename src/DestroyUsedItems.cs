/*
 * Destroys every object tagged UnUsedItem, then every object tagged Police_Die, and then asks
 * Resources to release assets that no scene object still references.
 */
using UnityEngine;

public class DestroyUsedItems : MonoBehaviour {
	
	public void UnusedItemsdestroyer()
	{
		//Destroy Items with Tag
		GameObject[] _itemsToDestroy = GameObject.FindGameObjectsWithTag("UnUsedItem");
		foreach(GameObject obj in _itemsToDestroy)
		{
			Destroy(obj);
		}
		
		GameObject[] _fakeDead = GameObject.FindGameObjectsWithTag("Police_Die");
		foreach(GameObject fakeDeadBody in _fakeDead)
		{
			Destroy(fakeDeadBody);
		}
		
		Resources.UnloadUnusedAssets();
	}
}
