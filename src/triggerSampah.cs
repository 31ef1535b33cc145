/*
 * Each trigger entry during play uses one unit of skore.maxEnemy and asks the sibling Penyampah
 * for a new object until none remain.
 */
using UnityEngine;

public class triggerSampah : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnTriggerEnter (Collider other) {
		if(!skore.menang && !skore.gagal)
		{
			skore.maxEnemy--;
			if(skore.maxEnemy > 0)
			{
				transform.parent.GetComponentInChildren<Penyampah>().SpawnObject();
			}
		}
	}
}
