/*
 * Keeps one looping background track alive across scene loads: the first Awake that runs with
 * sound enabled creates it, and the static methods mute or restore it by volume.
 */
using UnityEngine;

public class GamePlaySound : MonoBehaviour {

	public static bool AudioBegin = false;
	
	public AudioClip SoundClip;
	static AudioSource SoundSource;
	
	void Awake () {
		if(AppController.isSound && !AudioBegin)
		{
			DontDestroyOnLoad(gameObject);
			
			SoundSource = gameObject.AddComponent<AudioSource>();
			SoundSource.loop = true;
			SoundSource.clip = SoundClip;
			SoundSource.volume = 0.7f;
			SoundSource.Play();
			AudioBegin = true;
		}
	}
	
	/// <summary>
	/// Needs an earlier Awake to have created SoundSource.
	/// </summary>
	public static void StopSound(){
		SoundSource.volume = 0f;
	}
	
	
	public static void PlaySound()
	{
		SoundSource.volume = 0.7f;
	}
}
