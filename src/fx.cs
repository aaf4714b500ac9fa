using UnityEngine;

public class fx : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
				// Plays the attached sound once on spawn, only when music is on.
				if (AppController.isMusic) {
						GetComponent<AudioSource> ().Play ();
				}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
