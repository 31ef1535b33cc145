/*
 * Destroys anything that enters this trigger. While no outcome is set, the object named "batas
 * ujung" counts a failure, and any other counts a success and plays a random clip from suara.
 */
using UnityEngine;
using System.Collections.Generic;

public class batasSampah : MonoBehaviour {

	public List<AudioClip> suara = new List<AudioClip>();
	void Start () {
	}
	
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other) {
			Destroy(other.gameObject);
		if (!skore.gagal && !skore.menang) {
			if (transform.name == "batas ujung") {
				skore.SkorGagal++;
			} else {
				skore.SkorSukses++;
				audio.PlayOneShot(suara[Random.Range(0,suara.Count)]);
			}
		}
	}
}
