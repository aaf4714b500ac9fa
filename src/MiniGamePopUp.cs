/*
 * Turns this object's 2D collider into a pop-up button. A new single touch landing on it plays the
 * click sound if music is on. Then btnType 0 reloads the current scene, and btnType 1 sets the
 * AppController loop and timer flags, clears PopActive and loads scene 2.
 */
using UnityEngine;
using Soomla.Store;

public class MiniGamePopUp : MonoBehaviour {
	bool detected = false;
	Vector2 touchPos;

	public int btnType;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.touchCount == 1)
		{
			Vector3 worldVector = Camera.main.ScreenToWorldPoint (Input.GetTouch(0).position);
			touchPos = new Vector2 (worldVector.x,worldVector.y);
			
			// detected blocks repeat triggers until the touch ends or is cancelled.
			if (Input.GetTouch (0).phase == TouchPhase.Began && detected == false && GetComponent<Collider2D>() == Physics2D.OverlapPoint (touchPos)) {
				
				if(AppController.isMusic)
					AppController.ClickSound();

				if(btnType == 0)
				{
					Application.LoadLevel(Application.loadedLevel);
				}
				else if(btnType == 1)
				{
					AppController.LoopStart = true;
					AppController.StartTimer = true;
					AppController.PopActive = false;
					Application.LoadLevel(2);
				}

				detected = true;
			}
			
			if (Input.GetTouch (0).phase == TouchPhase.Ended || Input.GetTouch (0).phase == TouchPhase.Canceled) {
				
				
				if (detected == true)
					detected = false;
				
				
				
			}
		}

	}
}
