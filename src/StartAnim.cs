using UnityEngine;
using Soomla.Store;

public class StartAnim : MonoBehaviour {


	public GameObject Anim;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// The flag is cleared once shown, so each purchase plays the animation once.
		if(AppController.PurchaseDone)
		{
			Anim.SetActive (true);
			AppController.PurchaseDone = false;
		}
	}
}
