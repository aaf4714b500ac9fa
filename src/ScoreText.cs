using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

public class ScoreText : MonoBehaviour {

	public GameObject ScoreObj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Reads from PlayerPrefs every frame; a missing key shows 0.
		ScoreObj.GetComponent<Text>().text = PlayerPrefs.GetInt ("TotalScore").ToString ();
	}
}
