/*
 * Reacts to a single-finger touch on this object's 2D collider in one of two modes set by btnType.
 * Mode 2 plays the attached clip and deactivates the object; mode 1 keeps a frozen Animator frozen
 * while pressed if AppController.isDrink is true, and runs it once released.
 */
using System;
using UnityEngine;

[Serializable]
public class DrinkMilk : MonoBehaviour {
	private bool detected = false;
	private Animator anim;
	public int btnType;
	
	public virtual void Start () {
		if( btnType == 1 ) {
			anim = GetComponent<Animator>();
			// Speed 0 pauses the animation until a touch is released.
			anim.speed = 0;
		}
	}
	
	public virtual void Update () {
		if( Input.touchCount == 1 ) {
			Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			var touchPos2D = new Vector2(touchPos.x, touchPos.y);
			
			if( Input.GetTouch(0).phase == TouchPhase.Began && detected == false && GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos2D) ) {
				if( btnType == 2 ) {
					// Played at the listener on its own object, as hiding this one would stop its source.
					AudioSource.PlayClipAtPoint(GetComponent<AudioSource>().clip, Camera.main.transform.position);
					gameObject.SetActive(false);
				}
				detected = true;
			}
			if( detected && btnType == 1 && AppController.isDrink == true )
				anim.speed = 0;
			if( Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled ) {
				if( detected ) {
					anim.speed = 1;
					detected = false;
				}
			}
		}
	}
}
