/*
 * Runs the balloon mini-game's countdown and score text, with Type choosing the role: 1 counts
 * down from 30 seconds and 2 shows the score. When TouchBallon pushes TimeScore.Score to 30, the
 * instance saves the coins, marks the selected flavor with "b", stops the timer and loads scene 3.
 * If time runs out first, it resets the score and shows the try-again pop-up.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

public class TimeScore : MonoBehaviour {

	float timer;
	int seconds;
	int mins;

	public int Type;
	public static int Score;
	public GameObject TryAgainPop,Controller;

	// Use this for initialization
	void Start () {
	
		if(Type == 1)
		{
			timer = 30;
			seconds = 0;
			mins    = 0;
		}
	}
	
	// Update is called once per frame
	void Update () {

		if(Score == 30)
		{
			PlayerPrefs.SetInt("Coins",AppController.Coins);
			PlayerPrefs.SetString(AppController.SelectedFlavorIndex.ToString(),"b");
			AppController.PopActive = false;
			Controller.SetActive(false);
			AppController.MiniTimer = false;
			Score = 0;
			Application.LoadLevel(3);
		}

		if(Type == 2)
		{
			GetComponent<Text>().text = Score.ToString();
		}
		else if(AppController.MiniTimer)
		{
			timer -= Time.deltaTime;
			// The cast truncates, so a timer of 0.9 gives 0 and the round ends about a second
			// before the timer reaches zero; mins stays 0, so the label reads "0:29" down to
			// "0:0".
			seconds = (int)timer % 60;
			if(seconds<=0)
			{
				if(Score == 30)
				{
					PlayerPrefs.SetInt("Coins",AppController.Coins);
					PlayerPrefs.SetString(AppController.SelectedFlavorIndex.ToString(),"b");
					Controller.SetActive(false);
					AppController.MiniTimer = false;
					Score = 0;
					Application.LoadLevel(3);
				}
				else
				{
					Score = 0;
					Controller.SetActive(false);
					TryAgainPop.SetActive(true);
					AppController.MiniTimer = false;
				}
			}
			GetComponent<Text>().text = mins.ToString() +":" +seconds.ToString();
		}
	}
}
