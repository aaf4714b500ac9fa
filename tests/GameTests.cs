using UnityEngine;
using UnityEngine.UI;
using Soomla;
using Soomla.Store;
using Xunit;

// One class: the tests share the game's static state, so they run one at a time.
public class GameTests {
	// A new run of the game: nothing saved, the market unpaid, then the scene the job lives in.
	static void Start (int level) {
		Program.Scenes ();
		PlayerPrefs.DeleteAll ();
		KeyValueStorage.SetValue ("MyCoffeeShopAddsBought", null);
		StoreEvents.OnMarketPurchase = delegate { };
		Market.pays = false;
		GamePlaySound.AudioBegin = false;
		AppController.LoopStart = true;
		AppController.MiniTimer = false;
		TimeScore.Score = 0;
		Player.Load (0, true);
		// xUnit tests that lay out the host's scenes and drive them through Player frames, touches
		// and SendMessage, then check objects, texts, sounds and the game's static fields. Start
		// resets the shared state before each test. It ends by destroying every object, kept ones
		// too, and running one frame of the loading scene. Clearing the prefs first lets
		// AppController's Awake read zero coins. Load, Text and OpenShop are the steps most tests
		// build on. Text, like GameObject.Find, sees only active objects, so it cannot read a
		// hidden label.
		Player.Frame ();
		if (level > 0) Load (level);
	}

	static void Load (int level) {
		Application.LoadLevel (level);
		// One frame so the new scene's Awake and Start have run before the test checks it.
		Player.Frame ();
	}

	static string Text (string name) {
		return GameObject.Find (name).GetComponent<Text> ().text;
	}

	static bool Playing (GameObject g) {
		return g.GetComponent<AudioSource> ().isPlaying;
	}

	static GameObject OpenShop () {
		Start (1);
		Player.Tap (0, -3);
		return GameObject.Find ("ShopPopup");
	}

	[Fact]
	public void LoadingOpensTheMenuAfterSevenSeconds () {
		Start (0);
		// Frames come every 1/32 second, so 6.9 and then 0.2 more seconds bracket the seven-second
		// switch.
		Player.Wait (6.9f);
		Assert.Equal (0, Application.loadedLevel);
		Player.Wait (0.2f);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void SceneButtonClicksAndOpensItsSceneAndAMissDoesNothing () {
		Start (1);
		GameObject controller = GameObject.Find ("AppController");
		// Lands on no collider: no scene change and no click sound.
		Player.Tap (5, 5);
		Assert.Equal (1, Application.loadedLevel);
		Assert.False (Playing (controller));
		Player.Tap (0, 0);
		Assert.Equal (3, Application.loadedLevel);
		Assert.True (Playing (controller));
	}

	[Fact]
	public void DrinksPlayAndHideOrRunOnceTheTouchEnds () {
		Start (3);
		Animator milk = GameObject.Find ("Milk").GetComponent<Animator> ();
		GameObject cup = GameObject.Find ("Cup");
		Assert.Equal (0, milk.speed);
		Player.Touch (-2, -2, true);
		Player.Frame ();
		// While held, the touch is Stationary, and the milk's animator stays stopped until the
		// touch ends.
		Assert.Equal (0, milk.speed);
		Player.Release ();
		Player.Frame ();
		Assert.Equal (1, milk.speed);
		AudioClip drink = cup.GetComponent<AudioSource> ().clip;
		Player.Tap (2, -2);
		Assert.False (cup.activeSelf);
		// Heard though the cup is hidden.
		Assert.Contains (Player.objects, g => { AudioSource s = g.GetComponent<AudioSource> (); return s != null && s.isPlaying && s.clip == drink; });
	}

	[Fact]
	public void AnimationEventsStartAndStopTheSound () {
		Start (3);
		GameObject blender = GameObject.Find ("Blender");
		blender.SendMessage ("StartSound", null);
		Assert.True (Playing (blender));
		blender.SendMessage ("StopSound", null);
		Assert.False (Playing (blender));
	}

	[Fact]
	public void OneCustomerShowsAndItsAnimationEndShowsTheBubble () {
		Start (3);
		GameObject customer = Player.objects.Find (g => g.activeSelf && g.name.StartsWith ("Customer"));
		Assert.Single (Player.objects.FindAll (g => g.activeSelf && g.name.StartsWith ("Customer")));
		Assert.Equal ("Customer" + AppController.CustomerId, customer.name);
		Assert.False (AppController.LoopStart);
		customer.SendMessage ("AnimEnd", null);
		Assert.NotNull (GameObject.Find ("Bubble"));
	}

	[Fact]
	public void OneFlavourIsOrderedAndTheNextButtonFollows () {
		Start (3);
		Assert.Single (Player.objects.FindAll (g => g.activeSelf && g.name.StartsWith ("Flavor")));
		Assert.NotNull (GameObject.Find ("Flavor" + AppController.SelectedFlavorIndex));
		Assert.Null (GameObject.Find ("Next"));
		Player.Wait (1.1f);
		Assert.NotNull (GameObject.Find ("Next"));
	}

	[Fact]
	public void MusicLoopsOutlivesLoadsAndStartsAnewAfterStopGamePlay () {
		Start (1);
		GameObject music = GameObject.Find ("GamePlayM");
		AudioSource source = music.GetComponent<AudioSource> ();
		Assert.True (source.isPlaying && source.loop);
		Assert.Equal ("music", source.clip.name);
		GamePlaySound.StopSound ();
		Assert.Equal (0, source.volume);
		GamePlaySound.PlaySound ();
		Assert.Equal (0.7f, source.volume);
		Load (3);
		// Survives the shop's load; the mini game's load destroys it, and the next shop load lays
		// out a new one that plays.
		Assert.True (music);
		Load (2);
		Assert.False (music);
		Load (3);
		Assert.True (Playing (GameObject.Find ("GamePlayM")));
	}

	[Fact]
	public void MiniGamePopupOpensTheMiniGameWhichStartsAfterThreeSeconds () {
		Start (3);
		Player.Tap (0, 2);
		Assert.Equal (2, Application.loadedLevel);
		Assert.True (AppController.LoopStart && AppController.StartTimer);
		// 2.9 and then 0.2 seconds bracket the three-second start.
		Player.Wait (2.9f);
		Assert.Null (GameObject.Find ("Spawner"));
		Player.Wait (0.2f);
		Assert.NotNull (GameObject.Find ("Spawner"));
		Assert.True (AppController.MiniTimer);
	}

	[Fact]
	public void ABalloonSpawnsPopsAndScoresOnce () {
		Start (2);
		// Three seconds until the spawner starts, then room for the first balloon to appear.
		Player.Wait (4.2f);
		GameObject balloon = Player.objects.Find (g => g.name.EndsWith ("(Clone)"));
		Assert.InRange (balloon.position.x, -4, 3);
		Assert.Equal (4, balloon.position.y);
		Player.Tap (balloon.position.x, 4);
		// The second tap on the popped balloon must not score again.
		Player.Tap (balloon.position.x, 4);
		Assert.Equal ("popped", balloon.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.True (Playing (balloon));
		Assert.Equal (balloon.GetComponent<TouchBallon> ().BtnType == 0 ? 1 : 0, TimeScore.Score);
		Assert.Equal (TimeScore.Score.ToString (), Text ("Score"));
	}

	[Fact]
	public void ThirtyHitsSaveTheCoinsAndUnlockTheOrderedFlavour () {
		Start (3);
		while (AppController.FlavorID == 0) Load (3);
		int flavour = AppController.FlavorID;
		AppController.Coins = 700;
		Player.Tap (0, 2);
		// Each sweep taps x -4 to 3 along y 4: eight taps of two frames each, half a second.
		// Sweeps repeat until the game leaves the mini game or 40 seconds pass.
		for (float end = Time.time + 40; Application.loadedLevel == 2 && Time.time < end; )
			for (int x = -4; x < 4; x++) Player.Tap (x, 4);
		Assert.Equal (3, Application.loadedLevel);
		Assert.Equal ("b", PlayerPrefs.GetString (flavour.ToString ()));
		Assert.Equal ("", PlayerPrefs.GetString ("0"));
		Assert.Equal (700, PlayerPrefs.GetInt ("Coins"));
	}

	[Fact]
	public void TimeOutResetsTheScoreAndTryAgainReloads () {
		Start (2);
		Player.Wait (3.5f);
		Assert.Equal ("0:29", Text ("Time"));
		// A score set by hand, to see the time-out clear it.
		TimeScore.Score = 5;
		Player.Wait (30);
		Assert.Equal ("0:0", Text ("Time"));
		Assert.Equal (0, TimeScore.Score);
		Assert.Null (GameObject.Find ("Spawner"));
		// Taps the TryAgain popup, which sits at (0, 0).
		Player.Tap (0, 0);
		Assert.Null (GameObject.Find ("TryAgain"));
		Assert.NotNull (GameObject.Find ("Wait"));
	}

	[Fact]
	public void PopupsOpenCloseAndShow () {
		GameObject popup = OpenShop ();
		Assert.Null (GameObject.Find ("Play"));
		popup.SendMessage ("Close", null);
		Assert.NotNull (GameObject.Find ("Play"));
		Assert.False (popup.activeSelf);
		// ShowPop takes the popup to show as its argument.
		popup.SendMessage ("ShowPop", popup);
		Assert.True (popup.activeSelf);
	}

	[Fact]
	public void UnpaidPurchasesGrantNothing () {
		GameObject popup = OpenShop ();
		popup.SendMessage ("NoAdsBtn", null);
		popup.SendMessage ("Coins15000", popup);
		Player.Frame ();
		Assert.True (BannerAdmob.bannerView.loaded && InterstAdmob.interstitial.loaded);
		Assert.Null (KeyValueStorage.GetValue ("MyCoffeeShopAddsBought"));
		Assert.Null (GameObject.Find ("NoAdsAnim"));
		Assert.Equal ("0", Text ("Coins"));
	}

	[Fact]
	public void PaidNoAdsRemovesTheAdsAndShowsItsAnimationOnce () {
		GameObject popup = OpenShop ();
		Market.pays = true;
		popup.SendMessage ("NoAdsBtn", null);
		Assert.False (BannerAdmob.bannerView.loaded || InterstAdmob.interstitial.loaded);
		Assert.Equal ("True", KeyValueStorage.GetValue ("MyCoffeeShopAddsBought"));
		Player.Frame ();
		GameObject anim = GameObject.Find ("NoAdsAnim");
		// Hidden by hand, the animation must stay hidden on the next frame: it plays once.
		anim.SetActive (false);
		Player.Frame ();
		Assert.False (anim.activeSelf);
	}

	[Fact]
	public void PaidCoinPackAddsItsCoins () {
		GameObject popup = OpenShop ();
		Market.pays = true;
		// Coins5000 takes the popup as its argument, like Coins15000.
		popup.SendMessage ("Coins5000", popup);
		Player.Frame ();
		Assert.Equal ("5000", Text ("Coins"));
		Assert.Equal (5000, PlayerPrefs.GetInt ("Coins"));
	}

	[Fact]
	public void AdsLoadUnlessNoAdsWasBought () {
		Start (1);
		Assert.True (BannerAdmob.bannerView.loaded && InterstAdmob.interstitial.loaded);
		KeyValueStorage.SetValue ("MyCoffeeShopAddsBought", "True");
		Load (1);
		// Ads load at scene start, so the stored key takes effect at the next load.
		Assert.False (BannerAdmob.bannerView.loaded || InterstAdmob.interstitial.loaded);
	}

	[Fact]
	public void DisplaysShowTheScoreTheCoinsAndTheClock () {
		Start (1);
		// Set while the menu shows; the label picks it up on the next frame.
		PlayerPrefs.SetInt ("TotalScore", 42);
		AppController.Coins = 300;
		Player.Frame ();
		Assert.Equal ("42", Text ("TotalScore"));
		Assert.Equal ("300", Text ("Coins"));
		Load (3);
		Assert.Equal ("0:0", Text ("Clock"));
		// 61.5 seconds on the shop's clock read "1:1", minutes and seconds without a leading zero.
		Player.Wait (61.5f);
		Assert.Equal ("1:1", Text ("Clock"));
	}

	[Fact]
	public void SpawnSoundPlaysOnStart () {
		Start (3);
		Assert.True (Playing (GameObject.Find ("Steam")));
	}
}
