/*
 * Spawns a random prefab from target at a random point between two child corner markers, at height
 * permukaanAir, and gives it a small random spin.
 */
using UnityEngine;

public class Penyampah : MonoBehaviour {

	public GameObject[] target;
	private Vector3 sudut1,sudut2;
	public float permukaanAir;
	
	void Start () {
		sudut1 = transform.FindChild("sudut 1").position;
		sudut2 = transform.FindChild("sudut 2").position;
		SpawnObject();	
	}
	
	public void SpawnObject()
	{
		float x = Random.Range(sudut1.x,sudut2.x);
		float z = Random.Range(sudut1.z,sudut2.z);
		GameObject t = Instantiate(target[Random.Range(0,target.Length)],new Vector3(x,permukaanAir,z),
		                           Quaternion.identity) as GameObject;
		// Vector3(0, y) leaves z at zero, so the torque turns the object about the vertical axis
		// only.
		t.GetComponentInChildren<ConstantForce>().torque = new Vector3(0,Random.Range(-0.03f,0.03f));
	}
	
}
