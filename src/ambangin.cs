/*
 * Pushes the rigidbody upward each physics step while it sits at or below permukaanAir.
 */
using UnityEngine;

public class ambangin : MonoBehaviour {
	public float permukaanAir = 10f;
	void Start () {
	
	}
	void FixedUpdate () {
		if (transform.position.y <= permukaanAir) {
			rigidbody.AddForce(Vector3.up * 12);
		}
	}
}
