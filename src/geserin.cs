/*
 * Moves the object along its local z axis from horizontal input or two held on-screen buttons,
 * refusing steps past batasZmin or batasZMax in world z.
 */
using UnityEngine;

public class geserin : MonoBehaviour
{
	public float batasZmin;
	public float batasZMax;
	public float speed = 5.0f;

	void Update()
	{
		// The sign is flipped, so positive axis input gives a negative h and moves toward
		// batasZmin.
		float h = Input.GetAxis("Horizontal") * speed * -1f;
		if ((transform.position.z > batasZmin && h < 0f)
			|| (transform.position.z < batasZMax && h > 0f))
		{
			h = h * Time.deltaTime;
			//The translation to apply as the vector, h
			transform.Translate(0f, 0f, h);
		}
	}
	void OnGUI()
	{
		float h = 0f;
		
		if (GUI.RepeatButton(new Rect(10, 10, 150, 150), "Kiri"))
		{
			h = speed * 1f;
		}
		if (GUI.RepeatButton(new Rect(Screen.width - 10 - 150, 10, 150, 150), "Kanan"))
		{
			h = speed * -1f;
		}
		// Movement is blocked only toward a bound already reached, and the check comes before the
		// step, so z can pass a bound by one frame's distance.
		if ((transform.position.z > batasZmin && h < 0f)
			|| (transform.position.z < batasZMax && h > 0f))
		{
			h = h * Time.deltaTime;
			//The translation to apply as the vector, h
			transform.Translate(0f, 0f, h);
		}
	}
	
}
