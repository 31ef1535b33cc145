/*
 * Loads the scene named by its string argument, replacing the current scene.
 */
using UnityEngine;

public class ChangeScene : MonoBehaviour {

	public void ChangeToScene (string sceneToChangeTo) {
		Application.LoadLevel(sceneToChangeTo);
	}

}
