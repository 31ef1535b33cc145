/*
 * Moves this object to the world origin once, when it starts.
 */
using UnityEngine;

public class PrefabZero : MonoBehaviour {

	void Start () {
		transform.position = Vector3.zero;
	}
	
	void Update () {
	
	}
}
