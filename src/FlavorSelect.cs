/*
 * Activates one randomly chosen flavor on start, stores its index in AppController, then reveals
 * the next button once after about a second of frame time.
 */
using UnityEngine;

public class FlavorSelect : MonoBehaviour {

	public GameObject[] flavors;
	bool StartTimer = false;
	float TimetoChange = 1f;
	float curTime;

	int Rnum;

	public GameObject btnNext;
	// Use this for initialization
	void Start () {
		FlavorRandom ();
	}

	void Update()
	{
		if (StartTimer == true) {
		
			// The button appears on the first frame after curTime passes one second; clearing
			// StartTimer keeps it from showing again.
			if(curTime > TimetoChange)
			{
			
				btnNext.SetActive (true);
				StartTimer = false;
				curTime = 0;
			
			}
			else
			{
				curTime += Time.deltaTime;
			}		
		}	
	}

	void FlavorRandom()
	{
		// The integer overload excludes the upper bound, so Rnum is a valid flavors index.
		Rnum = Random.Range (0, flavors.Length);
		flavors [Rnum].SetActive (true);
		AppController.SelectedFlavorIndex = AppController.FlavorID = Rnum;
		StartTimer = true;
	}
}
