using UnityEngine;

/// <summary>
/// The state the scripts share, on an object of the first scene that outlives scene loads.
/// </summary>
public class AppController : MonoBehaviour {
	// Nothing in the game turns sound or music off, and a customer loop is due at the start.
	public static bool isMusic = true, isSound = true, isDrink, LoopStart = true, StartTimer, PopActive, MiniTimer, PurchaseDone;
	public static int Coins, CustomerId, FlavorID, SelectedFlavorIndex, seconds, mins;
	public static float timer;
	static AudioSource click;

	void Awake () {
		DontDestroyOnLoad (gameObject);
		click = GetComponent<AudioSource> ();
		// TimeScore saves the coins under this key.
		Coins = PlayerPrefs.GetInt ("Coins");
	}

	public static void ClickSound () {
		click.Play ();
	}
}
