/*
 * Reacts to a single touch that begins on this object's 2D collider. BtnType 0 plays its sound if
 * music is on, swaps to changeSprite, disables the collider so it can score only once, and adds
 * one to TimeScore.Score. BtnType 1 only plays the sound and swaps the sprite.
 */
using UnityEngine;

public class TouchBallon : MonoBehaviour {

	public int BtnType;

	bool detected;
	Vector2 touchPos;
	SpriteRenderer spriteRenderer;
	Sprite defaultSprite;

	public Sprite changeSprite;


	void Awake(){
		spriteRenderer = GetComponent<SpriteRenderer> ();
	}
	// Use this for initialization
	void Start () {
		// The starting sprite is read in Start because spriteRenderer is only set in Awake.
		defaultSprite = spriteRenderer.sprite;
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.touchCount == 1)
		{
			Vector3 worldVector = Camera.main.ScreenToWorldPoint (Input.GetTouch(0).position);
			touchPos = new Vector2 (worldVector.x,worldVector.y);
			
			if (Input.GetTouch (0).phase == TouchPhase.Began && detected == false && GetComponent<Collider2D>() == Physics2D.OverlapPoint (touchPos)) {

				if(BtnType == 0)
				{
					if(AppController.isMusic)
						GetComponent<AudioSource>().Play();
					spriteRenderer.sprite = changeSprite;
					GetComponent<Collider2D>().enabled = false;
					TimeScore.Score ++;	
				}
				else if(BtnType == 1)
				{
					if(AppController.isMusic)
						GetComponent<AudioSource>().Play();
					spriteRenderer.sprite = changeSprite;
				}

				// Further Began phases are ignored until this touch ends or is cancelled.
				detected = true;
			}
			
			if (Input.GetTouch (0).phase == TouchPhase.Ended || Input.GetTouch (0).phase == TouchPhase.Canceled) {
				
				
				if (detected == true)
					detected = false;
				
				
				
			}
		}
	
	}
}
