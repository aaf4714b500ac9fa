/*
 * Spawns a randomly chosen balloon prefab at height 4 and a random x each time the elapsed time
 * passes 0.75 seconds.
 */
using UnityEngine;
using Soomla.Store;

public class Instantiate : MonoBehaviour {

	public GameObject[] Balloons;
	float TimetoChange = 0.75f;
	float curTime;
	int Rnum;
	Vector3 pos;

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (curTime > TimetoChange) {

			Select();

			curTime = 0f;
		} else {
			curTime += Time.deltaTime;
		}


	}

	void Select(){
		
		GetPosition ();
		pos.y = 4.0f;
		
		GetNum ();
		Instantiate (Balloons [Rnum],pos,Quaternion.identity);
	}

	void GetPosition(){
		// The int overload of Random.Range excludes its upper bound, so x is a whole number from
		// -4 to 3.
		pos.x = Random.Range(-4, 4);
	}

	void GetNum(){
		// Each branch draws a fresh Random.value, so the chances are not the gaps between
		// thresholds. For example, index 1 needs a first draw of at least 0.2 and then a second
		// draw below 0.4. Balloons needs at least six entries.
		if (Random.value < 0.2) {
			Rnum = 0;
		} else if (Random.value < 0.4) {
			Rnum = 1;
		} else if (Random.value < 0.6) {
			Rnum = 2;
		} else if (Random.value < 0.8) {
			Rnum = 3;
		} else if (Random.value < 0.9) {
			Rnum = 4;
		} else {
			Rnum = 5;
		}
	}
}
