/*
 * Hides the cursor while showMouse is set, and Escape shows it again.
 */
using UnityEngine;

public class MouseOff : MonoBehaviour {
	
	public bool showMouse = false;
	
	void Update () {
		if(showMouse) Screen.showCursor = false;
		if(Input.GetKeyDown(KeyCode.Escape)) Screen.showCursor = true;
	}
}
