using UnityEngine;

public class StopGamePlay : MonoBehaviour {
	
	void Awake()
	{
		// Destroys the persistent music object and clears AudioBegin so a new instance can start
		// it again.
		GameObject BGM = GameObject.Find("GamePlayM");
		if(BGM)
		{
			GamePlaySound.AudioBegin = false;
			Destroy(BGM);
		}
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
