/*
 * Shows the assigned bubble object when its AnimEnd method runs.
 */
using UnityEngine;

public class CustomerAnimEnd : MonoBehaviour {
	public GameObject TaughtBubble;
	void AnimEnd(){
			TaughtBubble.SetActive (true);
	}
}
