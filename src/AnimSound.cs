/*
 * Starts this object's AudioSource only while AppController.isMusic is set, and stops it
 * unconditionally.
 */
using UnityEngine;

public class AnimSound : MonoBehaviour {
	 void StartSound(){
		if (AppController.isMusic) {
						GetComponent<AudioSource> ().Play ();
				}
	}

	 void StopSound(){
	
		GetComponent<AudioSource> ().Stop ();
	}
}
