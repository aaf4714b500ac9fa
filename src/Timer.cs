/*
 * Drives a text label by Type: 2 shows AppController.Coins every frame; any other value advances a
 * shared clock and shows it as minutes:seconds, with Type 1 also resetting that clock on start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {

	public int Type;
	// Use this for initialization
	void Start () {
		if(Type == 1){
		AppController.timer = 0;
		AppController.seconds = 0;
		AppController.mins = 0;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Type == 2) {
			GetComponent<Text> ().text = AppController.Coins.ToString ();
		} else {
			AppController.timer += Time.deltaTime;
			if (AppController.timer >= 60f) {	
				AppController.mins++;
				// Subtracting keeps the overshoot, so 60.3 seconds becomes one minute plus 0.3.
				AppController.timer -= 60f;
			}
			// Seconds are not zero-padded, so 65 seconds shows as 1:5.
			AppController.seconds = (int)AppController.timer % 60;
			GetComponent<Text> ().text = AppController.mins.ToString () + ":" + AppController.seconds.ToString ();
		}
	}
}
