using UnityEngine;

/// <summary>
/// Starts the mini-game timer and shows the play object after a 3-second delay.
/// </summary>
public class Wait : MonoBehaviour {

	public GameObject Play;
	float TimetoChange = 3f;
	float curTime;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (curTime > TimetoChange) {
			
			AppController.MiniTimer = true;
			Play.SetActive(true);
			// Deactivating itself stops this Update, so the switch happens only once.
			gameObject.SetActive(false);
			
			curTime = 0f;
		} else {
			curTime += Time.deltaTime;
		}
	
	}
}
