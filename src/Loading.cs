/*
 * After a seven-second wait, loads the scene at build index 1, using a coroutine started from
 * Update.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Loading : MonoBehaviour {
	public virtual void Start () {

	}
	
	public virtual void Update () {
		StartCoroutine(wait());
	}
	
	public virtual IEnumerator wait () {
		yield return new WaitForSeconds(7);
		Application.LoadLevel(1);
	}
}
