/*
 * Acts as a touch button: when a single new touch lands on its 2D collider, it plays a click sound
 * if AppController.isMusic is true and loads the scene numbered lvlNumber.
 */
using System;
using UnityEngine;

[Serializable]
public class btnNext : MonoBehaviour {
	public int lvlNumber;
	private bool detected = false;

	public virtual void Start () {

	}
	
	public virtual void Update () {
		if( Input.touchCount == 1 ) {
			Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			var touchPos2D = new Vector2(touchPos.x, touchPos.y);
			
			if( Input.GetTouch(0).phase == TouchPhase.Began && detected == false && GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos2D) ) {
				if( AppController.isMusic == true ) AppController.ClickSound();
				detected = true;
				Application.LoadLevel(lvlNumber);
			}
			if( Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled ) {
				// Clearing the flag on release lets the next press register.
				if( detected ) detected = false;
			}
		}
	}
}
