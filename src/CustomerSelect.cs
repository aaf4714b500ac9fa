/*
 * On start, if AppController.LoopStart is set, activates one of five customers at random, records
 * its index in AppController.CustomerId, then clears the flag so later starts skip the draw.
 */
using UnityEngine;

using UnityEngine.UI;

public class CustomerSelect : MonoBehaviour {

	public GameObject[] Customers;

	// Use this for initialization
	void Start () {
		if (AppController.LoopStart == true) {
			CustomerRandom ();
			AppController.LoopStart = false;
		}
	}

	void CustomerRandom()
	{
	
		// Each test draws a fresh Random.value, so a branch is reached only after every earlier
		// draw failed; Customers needs at least five entries.
		if (Random.value < 0.2f) {
			Customers [0].SetActive (true);
			AppController.CustomerId = 0;
		} else if (Random.value < 0.4f) {
			Customers [1].SetActive (true);
			AppController.CustomerId = 1;
		} else if (Random.value < 0.6f) {
			Customers [2].SetActive (true);
			AppController.CustomerId = 2;
		} else if (Random.value < 0.8f) {
			Customers [3].SetActive (true);
			AppController.CustomerId = 3;
		} else {
			Customers [4].SetActive (true);
			AppController.CustomerId = 4;
		}
	}
}
