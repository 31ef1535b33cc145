/*
 * Each frame starts a coroutine that waits one second and then loads levelToLoad.
 */
using UnityEngine;
using System.Collections;

public class LoadLevelLoading : MonoBehaviour
{
	public string levelToLoad;

	IEnumerator Load(){
	    yield return new WaitForSeconds(1);
	    Application.LoadLevel(levelToLoad);
	}	
	
	void Update () {
		StartCoroutine(Load());
	}
}
