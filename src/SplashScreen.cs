/*
 * Stretches the attached texture over the screen, then after DelayTime seconds loads NextLevel; an
 * empty NextLevel leaves the splash showing.
 */
using UnityEngine;
using System.Collections;

public class SplashScreen : MonoBehaviour {
	
	public int DelayTime;
	public string NextLevel;
	
	void Start () 
	{
		guiTexture.pixelInset = new Rect (0, 0, Screen.width, Screen.height);	
		StartCoroutine(LoadNextScene());
	}
	
	void Update () 
	{
	}
	
	IEnumerator LoadNextScene()
	{
		yield return new WaitForSeconds(DelayTime);
		if (NextLevel != string.Empty)
			Application.LoadLevel(NextLevel);
	}
}
