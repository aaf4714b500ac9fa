// The host: does Unity's player's part for the game and no more. It lays out the build's four scenes
// with the game's own scripts (art is a named placeholder), runs frames and reads typed commands.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Soomla;

public static class Program {
	public static void Scenes () {
		// The index of each entry is the level number that Application.LoadLevel and a btnNext's
		// lvlNumber name: 0 loading, 1 menu, 2 mini game, 3 shop.
		Player.scenes = new Action[] { LoadingScene, MenuScene, MiniGameScene, ShopScene };
	}

	/// <summary>
	/// The GameObject constructor adds it to Player.objects; while inactive it is not found, not
	/// hit and not run.
	/// </summary>
	static GameObject Place (string name, float x, float y, bool active) {
		GameObject g = new GameObject (name);
		g.position = new Vector3 (x, y, 0);
		g.SetActive (active);
		return g;
	}

	static T Add<T> (string name) where T : Component, new () {
		return Place (name, 0, 0, true).AddComponent<T> ();
	}

	// Something to tap: it has a collider.
	static T Button<T> (string name, float x, float y, bool active) where T : Component, new () {
		// The collider spans one unit around the position: a button at (0, -3) takes taps from x
		// -0.5 to 0.5 and y -3.5 to -2.5. Where colliders overlap, the one created last wins.
		GameObject g = Place (name, x, y, active);
		g.AddComponent<Collider2D> ();
		return g.AddComponent<T> ();
	}

	static T Label<T> (string name, float x, float y) where T : Component, new () {
		GameObject g = Place (name, x, y, true);
		g.AddComponent<Text> ();
		return g.AddComponent<T> ();
	}

	static void Music () {
		// Only the menu and shop scenes call this, so the mini game scene has no music object of
		// its own.
		Add<GamePlaySound> ("GamePlayM").SoundClip = new AudioClip { name = "music" };
	}

	static void LoadingScene () {
		Add<Loading> ("Loading");
		// Awake runs on the first Player.Frame, after this line, so the AudioSource that
		// AppController reads there is already in place.
		Add<AppController> ("AppController").gameObject.AddComponent<AudioSource> ();
		Add<InitializeSoomla> ("Store").gameObject.AddComponent<InAppEvents> ();
	}

	static void MenuScene () {
		btnNext play = Button<btnNext> ("Play", 0, 0, true);
		play.lvlNumber = 3;
		OpenPop open = Button<OpenPop> ("Shop", 0, -3, true);
		// The shop popup; its buttons (NoAdsBtn, Coins2000 to Coins15000 with the popup, Close) are sent.
		OpenPop shop = Place ("ShopPopup", 0, 0, false).AddComponent<OpenPop> ();
		shop.Type = 1;
		// Opener and popup share one target and one array of the menu's buttons. The tests see
		// these buttons hidden while the popup is open and shown again on Close.
		open.respective = shop.respective = shop.gameObject;
		open.parent = shop.parent = new GameObject[] { play.gameObject, open.gameObject };
		ScoreText score = Label<ScoreText> ("TotalScore", -3, 4);
		score.ScoreObj = score.gameObject;
		Label<Timer> ("Coins", 3, 4).Type = 2;
		// Stays hidden until a paid no-ads purchase shows it.
		Add<StartAnim> ("StartAnim").Anim = Place ("NoAdsAnim", 0, 2, false);
		Add<BannerAdmob> ("Ads").gameObject.AddComponent<InterstAdmob> ();
		Music ();
	}

	static void MiniGameScene () {
		Add<StopGamePlay> ("StopGamePlay");
		Instantiate spawner = Place ("Spawner", 0, 0, false).AddComponent<Instantiate> ();
		// Prefabs are inactive: only their clones run and can be hit. The rarest one is a type 1 balloon.
		spawner.Balloons = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			TouchBallon balloon = Button<TouchBallon> ("Balloon" + i, 0, 0, false);
			balloon.gameObject.AddComponent<SpriteRenderer> ().sprite = new Sprite { name = "balloon" + i };
			balloon.gameObject.AddComponent<AudioSource> ();
			balloon.changeSprite = new Sprite { name = "popped" };
			// Integer division: balloons 0 to 4 get type 0, balloon 5 gets type 1.
			balloon.BtnType = i / 5;
			spawner.Balloons[i] = balloon.gameObject;
		}
		// The spawner starts inactive; the tests find it active three seconds after the scene
		// loads.
		Add<Wait> ("Wait").Play = spawner.gameObject;
		GameObject again = Button<MiniGamePopUp> ("TryAgain", 0, 0, false).gameObject;
		for (int type = 1; type <= 2; type++) {
			// Type 1 gives "Time" at x -3 and type 2 gives "Score" at x 0.
			TimeScore t = Label<TimeScore> (type == 1 ? "Time" : "Score", type * 3 - 6, 5);
			t.Type = type;
			t.Controller = spawner.gameObject;
			t.TryAgainPop = again;
		}
	}

	static void ShopScene () {
		CustomerSelect counter = Add<CustomerSelect> ("Counter");
		GameObject bubble = Place ("Bubble", 2, 3, false);
		counter.Customers = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			// All five customers stand at one place and share the one bubble; the tests see one of
			// them shown.
			CustomerAnimEnd customer = Place ("Customer" + i, -3, 2, false).AddComponent<CustomerAnimEnd> ();
			customer.TaughtBubble = bubble;
			counter.Customers[i] = customer.gameObject;
		}
		FlavorSelect order = Add<FlavorSelect> ("Order");
		order.flavors = new GameObject[4];
		for (int i = 0; i < 4; i++) order.flavors[i] = Place ("Flavor" + i, 2, 3, false);
		btnNext next = Button<btnNext> ("Next", 3, -4, false);
		// Level 1: Next goes back to the menu; it stays hidden until the order shows it.
		next.lvlNumber = 1;
		order.btnNext = next.gameObject;
		DrinkMilk milk = Button<DrinkMilk> ("Milk", -2, -2, true);
		milk.btnType = 1;
		milk.gameObject.AddComponent<Animator> ();
		DrinkMilk cup = Button<DrinkMilk> ("Cup", 2, -2, true);
		cup.btnType = 2;
		cup.gameObject.AddComponent<AudioSource> ().clip = new AudioClip { name = "drink" };
		Button<MiniGamePopUp> ("MiniGame", 0, 2, true).btnType = 1;
		Label<Timer> ("Clock", -3, 4).Type = 1;
		Label<Timer> ("Coins", 3, 4).Type = 2;
		Add<AnimSound> ("Blender").gameObject.AddComponent<AudioSource> ();
		Add<fx> ("Steam").gameObject.AddComponent<AudioSource> ();
		Music ();
	}

	// Inactive objects too: a button may pass an inactive popup.
	static GameObject Named (string name) {
		foreach (GameObject g in Player.objects) if (g.name == name) return g;
		return null;
	}

	static void Show () {
		Console.WriteLine ("scene " + Application.loadedLevel);
		foreach (GameObject g in Player.objects) {
			if (!g.activeSelf) continue;
			string line = "  " + g.name + " (" + g.position.x + ", " + g.position.y + ")";
			Text text = g.GetComponent<Text> ();
			SpriteRenderer sprite = g.GetComponent<SpriteRenderer> ();
			Animator animator = g.GetComponent<Animator> ();
			if (text != null) line += " text \"" + text.text + "\"";
			if (sprite != null) line += " sprite " + sprite.sprite.name;
			if (animator != null) line += " speed " + animator.speed;
			Console.WriteLine (line);
		}
	}

	static float Number (string word) {
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	public static void Main () {
		Scenes ();
		// Lays out the loading scene only; its scripts first run on the first command that runs a
		// frame.
		Application.LoadLevel (0);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] w = line.Split (new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			switch (w[0]) {
			case "tap":
				// Two frames: the touch begins in the first and ends in the second.
				Player.Tap (Number (w[1]), Number (w[2]));
				break;
			case "hold":
				// The touch stays in the Stationary phase on later frames until a release.
				Player.Touch (Number (w[1]), Number (w[2]), true);
				Player.Frame ();
				break;
			case "release":
				Player.Release ();
				Player.Frame ();
				break;
			case "wait":
				// Frames are 1/32 second, so wait 0.1 runs four frames, to 0.125 seconds.
				Player.Wait (Number (w[1]));
				break;
			case "send":
				GameObject target = Named (w[1]);
				if (target == null) Console.WriteLine ("no " + w[1]);
				else target.SendMessage (w[2], w.Length > 3 ? Named (w[3]) : null);
				break;
			case "show":
				Show ();
				break;
			default:
				Console.WriteLine ("commands: tap X Y, hold X Y, release, wait SECONDS, send OBJECT METHOD [OBJECT], show");
				break;
			}
		}
	}
}
