using UnityEngine;

public class reload : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Reloads the river scene as soon as this object starts.
		Application.LoadLevel ("sungai kota");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
