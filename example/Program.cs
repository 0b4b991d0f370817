// The start: plays the engine's part for the game's scripts and no more. It registers the Menu and
// Game scenes, built in code the way the engine would load them, loads "Menu" as the game does at
// launch, and plays the commands read from standard input, one a line (see README.md).
// Art and sound are blank placeholders.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

using CompleteProject;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// Scenes must be registered before the first frame ends, because LoadScene only records the
	/// name and the frame's end looks it up among the registered scenes. Run(0.1f) plays
	/// Math.Round(0.1 / 0.02) = 5 frames. The first frame ends by building and waking Menu, and the
	/// second calls Start on its scripts. After that, each line of standard input is played in turn
	/// until ReadLine returns null at the end of input.
	/// </summary>
	public static void Main () {
		Scenes.Register ();
		SceneManager.LoadScene ("Menu");
		Host.Run (0.1f);

		string line;
		while ((line = Console.ReadLine ()) != null)
			Commands.Run (line);
	}
}


/// <summary>
/// Builds both scenes as object trees and fills script fields by name through reflection, using
/// names taken from the rows below.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Order matters: index i here pairs with characterRows[i] and with the i-th button that Shop
	/// returns, as the loop in Menu assumes.
	/// </summary>
	static readonly string[] animals = { "Dog", "Cat", "Elephant", "Turtle", "Bunny" };
	static readonly string[] costumes = { "angel", "flower", "hood", "DragonTail", "DragonWings", "fairy", "night", "normal", "golden", "oct", "santa", "shark", "sky" };

	/* Each shop item: button, field prefix, select method, buy with diamonds, buy with coins ("-" for none) */
	static readonly string[] characterRows = {
		"Dog dog dogSelectionMethod - -",
		"Cat cat catSelectionMethod buyCatWithDiamond buyCatWithCoin",
		"Elephant ele elephantSelectionMethod buyElephantWithDiamond buyElephantWithCoin",
		"Turtle tur turtleSelectionMethod buyTurtleWithDiamond buyTurtleWithCoin",
		"Bunny bun bunnySelectionMethod buyBunnyWithDiamond buyBunnyWithCoin",
	};
	/// <summary>
	/// Also read by Game, where the first word of each row names a weapon prefab and row 0, "bone",
	/// becomes the starting arrow.
	/// </summary>
	static readonly string[] weaponRows = {
		"bone bone selectBone - -",
		"bonelight bonelight selectBoneLight buyBoneLightWith_Diamond buyBoneLightWith_Coin",
		"cactus cactus selectCactus buyCactusWith_Diamond buyCactusWith_Coin",
		"camel camel selectCamel buyCamelWith_Diamond buyCamelWith_Coin",
		"bat bat selectBatAxe buyBatWith_Diamond buyBatWith_Coin",
		"sword sword selectSword buySwordWith_Diamond buySwordWith_Coin",
		"hammer hammer selectHammer buyHammerWith_Diamond buyHammerWith_Coin",
		"ball ball selectBall buyBallWith_Diamond buyBallWith_Coin",
		"ballfire ballfire selectBallFire buyBallFireWith_Diamond buyBallFireWith_Coin",
		"magic magic selectMagic buyMagicWith_Diamond -",
		"eye eye selectEye buyEyeWith_Diamond -",
		"light light selectLight buyLightWith_Diamond -",
	};
	/// <summary>
	/// Every row has "-" in the coin column, so no costume gets a coin label or coin button.
	/// </summary>
	static readonly string[] costumeRows = {
		"angel angel selectAngel buyangelWithDiamond -",
		"flower flow selectFlower buyFlowerWithDiamond -",
		"hood hood selectHood buyHoodAndCapWithDiamond -",
		"DragonTail dt selectDragonTail buyDragonTailWithDiamond -",
		"DragonWings dw selectDragonWing buyDragonWingsWithDiamond -",
		"fairy fairy selectFairy buyFairyWithDiamond -",
		"night night selectNight buyNightWithDiamond -",
		"normal normal selectNormal buyNormalWithDiamond -",
		"golden golden selectGolden buyGoldenWithDiamond -",
		"oct oct selectOctopus buyOctWithDiamond -",
		"santa santa selectSanta buySantaWithDiamond -",
		"shark shark selectShark buySharkWithDiamond -",
		"sky sky selectSky buySkytheWithDiamond -",
	};
	/// <summary>
	/// Each entry is a button name and a Purchaser method name separated by one space; the method
	/// is called with no arguments.
	/// </summary>
	static readonly string[] storeButtons = {
		"Diamonds15 Buyproduct1", "Diamonds25 Buyproduct2", "Diamonds40 Buyproduct3", "Diamonds100 Buyproduct4",
		"AllCharacters Buyproduct5", "AllWeapons Buyproduct6", "AllCostumes Buyproduct7",
		"Subscription BuySubscription", "Restore RestorePurchases",
	};

	/// <summary>
	/// Only records the build actions; nothing is built until a LoadScene and the end of the frame
	/// after it.
	/// </summary>
	public static void Register () {
		Host.RegisterScene ("Menu", Menu);
		Host.RegisterScene ("Game", Game);
	}


	/// <summary>
	/// Runs while the host is building, so AddComponent and SetActive wake nothing. Awake comes
	/// only after this returns, so every field set here is already in place when any script's Awake
	/// runs, whatever the order of the steps.
	/// </summary>
	static void Menu () {
		GoogleMobileAdsScript ads = new GameObject ("Ads").AddComponent<GoogleMobileAdsScript> ();
		ads.banner_Adr = "banner-android";
		ads.interstitial_Adr = "interstitial-android";
		ads.rewardVideo_Adr = "rewarded-video-android";

		MenuControler menu = new GameObject ("MenuControler").AddComponent<MenuControler> ();
		menu._character = Models (null);
		menu.diamondTxt = Label ("Diamonds", null, "0");
		menu.coinTxt = Label ("Coins", null, "0");
		// Both panels start inactive, so GameObject.Find misses everything beneath them and their
		// buttons' taps are not heard until a script activates the panel.
		menu.marketPanel = Make ("MarketPanel", null, 0f, 0f, false);
		menu.DiamondPanel = Make ("DiamondPanel", null, 0f, 0f, false);
		// The tap calls menu.singlePlayer("Game"); the argument array must match the method's
		// parameter count.
		Button ("Play", null, menu, "singlePlayer", "Game");
		Button ("Market", null, menu, "marketOn");
		Button ("DiamondShop", null, menu, "diamondOn");
		Button ("ShowInterstitial", null, ads, "ShowInterstitial");
		Button ("ShowRewardVideo", null, ads, "ShowRewardBasedVideo");
		Button ("HideBanner", null, ads, "HideBanner");
		Dress (Make ("Costumes", null));

		/* The market: three tabs, each showing its content and hiding the other two */
		GameObject[] contents = {
			Make ("CharactersContent", menu.marketPanel),
			Make ("WeaponsContent", menu.marketPanel, 0f, 1f, false),
			Make ("ClothesContent", menu.marketPanel, 0f, 2f, false),
		};
		// Tab i shows contents[i] and hides the other two; for i = 1, WeaponsTab hides
		// CharactersContent and ClothesContent. Where runs at once through ToArray, so each tab
		// keeps its own pair.
		string[] tabs = { "CharactersTab", "WeaponsTab", "ClothesTab" };
		for (int i = 0; i < tabs.Length; i++) {
			MarketTabController tab = Make (tabs[i], menu.marketPanel).AddComponent<MarketTabController> ();
			tab.inactiveTabs = contents.Where ((content, j) => j != i).ToArray ();
			Wire (tab.gameObject, tab, "TabOn", contents[i]);
		}

		CharacterSelection characters = contents[0].AddComponent<CharacterSelection> ();
		GameObject[] animalButtons = Shop<selectCharacter> (contents[0], characters, "tick", "CharacterTick", characterRows);
		// Fills _dog, _cat, _elephant, _turtle and _bunny with the matching buttons by index.
		for (int i = 0; i < animals.Length; i++)
			Set (characters, "_" + animals[i].ToLower (), animalButtons[i]);
		weaponSelection weapons = contents[1].AddComponent<weaponSelection> ();
		weapons._weapons = Shop<selectWeapon> (contents[1], weapons, "select_tick", "WeaponTick", weaponRows);
		ClothSelection clothes = contents[2].AddComponent<ClothSelection> ();
		clothes._cloths = Shop<selectCloth> (contents[2], clothes, "select_tick", "CostumeTick", costumeRows);

		/* The diamond shop */
		Purchaser store = menu.DiamondPanel.AddComponent<Purchaser> ();
		// The store and the menu share one Diamonds label.
		store.diamondtxt = menu.diamondTxt;
		foreach (string row in storeButtons)
			Button (row.Split (' ')[0], menu.DiamondPanel, store, row.Split (' ')[1]);
	}


	/// <summary>
	/// The camera sits at z = -10, so a ray from ScreenPointToRay meets the plane z = 0 after 10
	/// units; for example, pixel (300, 200) lands at (3, 2, 0).
	/// </summary>
	static void Game () {
		GameObject cam = Make ("Main Camera", null);
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3 (0f, 0f, -10f);
		cam.AddComponent<Camera> ();
		new GameObject ("GameController") { tag = "GameController" }.AddComponent<GameController> ();

		GameObject player = Make ("Player", null, -6f, -2f);
		player.tag = "Player";
		PlayerController thrower = player.AddComponent<PlayerController> ();
		// One prefab per weaponRows entry, in row order.
		thrower.weapons = weaponRows.Select (row => Weapon (row.Split (' ')[0])).ToArray ();
		thrower.arrow = thrower.weapons[0];
		// The point is a prefab, outside the scene, so adding its Rigidbody afterwards wakes
		// nothing; copies made by Instantiate get the Rigidbody too.
		thrower.trajectoryHelper = Prefab (new GameObject ("TrajectoryPoint").AddComponent<trajectoryPointController> ().gameObject);
		thrower.trajectoryHelper.AddComponent<Rigidbody> ();
		// World position (-5, -1), which is an offset of (1, 1) from the player.
		thrower.playerShootPosition = Make ("ShootPosition", player, -5f, -1f);
		// Each clip lasts 0.3 s, so AudioSource.isPlaying stays true for 15 frames after Play.
		thrower.shootSfx = new[] { new AudioClip { name = "shoot", length = 0.3f } };
		thrower.hitSfx = new[] { new AudioClip { name = "hit", length = 0.3f } };
		player.AddComponent<Animator> ();
		player.AddComponent<AudioSource> ();
		player.AddComponent<Collider2D> ();
		player.AddComponent<trajectoryScript> ();
		// playerController is a different type from PlayerController; its models are children of
		// the player.
		player.AddComponent<playerController> ()._player = Models (player);
		Dress (player);

		EnemySpawner spawner = Make ("EnemySpawner", null).AddComponent<EnemySpawner> ();
		spawner.hazard = new[] {
			Prefab (new GameObject ("Coin").AddComponent<CoinScript> ().gameObject),
			Prefab (new GameObject ("Rock").AddComponent<QuickDestroy> ().gameObject),
		};
		spawner.hazardCount = 3;
		spawner.spawnWait = 0.2f;
		spawner.startWait = 1f;
		spawner.waveWait = 3f;

		GameObject background = Make ("Background", null);
		background.AddComponent<Renderer> ();
		background.AddComponent<SimpleScroller> ();
		Make ("Far", null).AddComponent<TextureScroller> ().cam = cam;

		/* Trajectory dots, and a solid obstacle that they can touch */
		for (int i = 0; i < 5; i++) {
			// Dots lie at x = -4 to 0 on y = 0, so Dot (4) shares the Wall's position. They touch
			// only through the stay, exit and hit commands.
			GameObject dot = Make ("Dot (" + i + ")", null, i - 4f, 0f);
			dot.AddComponent<Collider2D> ().isTrigger = true;
			dot.AddComponent<MaskScriptChildren> ();
		}
		Make ("Wall", null, 0f, 0f).AddComponent<Collider2D> ();
	}


	/* One shop: each item's button with its own select script, its labels, and its prices and buy buttons */
	static GameObject[] Shop<T> (GameObject content, MonoBehaviour shop, string tickField, string tickName, string[] rows) where T : MonoBehaviour, new () {
		// All select scripts share one tick transform. For example, row 1, "Cat cat …", gives a
		// Cat button at x = 1, an inactive CatOwned in cat_owned_Txt, cat_Parent = CatPrice, a
		// diamond price of "20" and a coin price of "200". Prices scale with the row index, 10 and
		// 100 per step.
		Transform tick = Make (tickName, content).transform;
		GameObject[] buttons = new GameObject[rows.Length];
		for (int i = 0; i < rows.Length; i++) {
			string[] row = rows[i].Split (' ');
			// x is the row index and y copies the content's y, so the three shops sit on rows 0, 1
			// and 2.
			buttons[i] = Make (row[0], content, i, content.transform.position.y);
			T select = buttons[i].AddComponent<T> ();
			Set (select, tickField, tick);
			Wire (buttons[i], select, row[2]);
			Set (shop, row[1] + "_owned_Txt", Make (row[0] + "Owned", content, 0f, 0f, false));
			Set (shop, row[1] + "_select_Txt", Make (row[0] + "Select", content));
			// A "-" diamond method means no price object and no price fields at all; a "-" coin
			// method stops after the diamond part.
			if (row[3] == "-")
				continue;
			GameObject price = Make (row[0] + "Price", content);
			Set (shop, row[1] + "_Parent", price);
			Set (shop, row[1] + "_diamondTxt", Label (row[0] + "DiamondPrice", price, (10 * (i + 1)).ToString ()));
			Button (row[0] + "Diamond", price, shop, row[3]);
			if (row[4] == "-")
				continue;
			Set (shop, row[1] + "_coinTxt", Label (row[0] + "CoinPrice", price, (100 * (i + 1)).ToString ()));
			Button (row[0] + "Coin", price, shop, row[4]);
		}
		return buttons;
	}

	/// <summary>
	/// Returns one "&lt;animal&gt;Model" object per animal, in the order of animals.
	/// </summary>
	static GameObject[] Models (GameObject parent) {
		return animals.Select (animal => Make (animal + "Model", parent)).ToArray ();
	}

	static void Dress (GameObject wearer) {
		// Gives the wearer a clothItems holding one "<costume>Costume" child per costume, in the
		// order of costumes.
		wearer.AddComponent<clothItems> ().cloth_Items = costumes.Select (costume => Make (costume + "Costume", wearer)).ToArray ();
	}

	/// <summary>
	/// Because the weapon is a prefab, its MainLauncherController is neither woken nor started.
	/// Only an Instantiate copy wakes and, on its first frame, applies its impulse.
	/// </summary>
	static GameObject Weapon (string name) {
		GameObject weapon = new GameObject (name);
		weapon.AddComponent<Rigidbody> ();
		weapon.AddComponent<MainLauncherController> ();
		weapon.AddComponent<Renderer> ().material.name = name;
		return Prefab (weapon);
	}

	/// <summary>
	/// Takes the object and its children out of Host.Objects, Find and frame updates, and returns
	/// the same object so calls can be chained.
	/// </summary>
	static GameObject Prefab (GameObject original) {
		Host.Prefab (original);
		return original;
	}

	/// <summary>
	/// Parents first, then sets the position, so x and y are world coordinates. A child made under
	/// an inactive parent is active itself but inactive in the hierarchy.
	/// </summary>
	static GameObject Make (string name, GameObject parent, float x = 0f, float y = 0f, bool active = true) {
		GameObject made = new GameObject (name);
		made.transform.SetParent (parent == null ? null : parent.transform);
		made.transform.position = new Vector3 (x, y, 0f);
		made.SetActive (active);
		return made;
	}

	static Text Label (string name, GameObject parent, string text) {
		Text label = Make (name, parent).AddComponent<Text> ();
		label.text = text;
		return label;
	}

	static void Button (string name, GameObject parent, Component target, string method, params object[] args) {
		Wire (Make (name, parent), target, method, args);
	}

	/* A button whose tap calls the target's method, as the engine's persistent listeners do */
	static void Wire (GameObject button, Component target, string method, params object[] args) {
		// The method is looked up at tap time with GetMethod, which sees only public methods. If
		// no method matches, the NullReferenceException is caught and logged by Host.Guard, and
		// the host carries on.
		button.AddComponent<Button> ().onClick.AddListener (() => target.GetType ().GetMethod (method).Invoke (target, args));
	}

	/* Fills a script's field by name, as the engine does when it loads a scene */
	static void Set (object target, string field, object value) {
		// Only public instance fields are found. An unknown name throws out of the scene build,
		// because Load has no catch around it.
		target.GetType ().GetField (field).SetValue (target, value);
	}
}


public static class Commands {

	public static void Run (string line) {
		// Text in double quotes becomes one word without its quotes, and anything else splits at
		// whitespace. For example, click "Main Camera" gives ["click", "Main Camera"].
		string[] words = Regex.Matches (line, "\"([^\"]*)\"|(\\S+)").Select (m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray ();
		// Blank lines and comment lines are skipped without being echoed.
		if (words.Length == 0 || words[0].StartsWith ("#"))
			return;
		Console.WriteLine ("> " + line.Trim ());
		try {
			Play (words);
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException) {
			Console.WriteLine ("could not read the command: " + line.Trim ());
		}
	}

	static void Play (string[] words) {
		// Commands that act on the game run one Host.Frame afterwards, so their effects, destroys
		// and scene loads land before the next line. show, prefs and list do not advance time.
		switch (words[0]) {
		case "click":
			// Find sees only active objects. Even when the button is not heard, a frame still
			// runs.
			Button button = GameObject.Find (words[1])?.GetComponent<Button> ();
			if (button == null || !button.Tap ())
				Console.WriteLine (words[1] + " was not heard");
			Host.Frame ();
			break;
		// Escape is held for exactly one frame; any other key falls through to the unknown-command
		// message.
		case "key" when words[1] == "escape":
			Input.SetKey (KeyCode.Escape, true);
			Host.Frame ();
			Input.SetKey (KeyCode.Escape, false);
			break;
		case "drag":
			Drag (new Vector3 (Number (words[1]), Number (words[2]), 0f), new Vector3 (Number (words[3]), Number (words[4]), 0f));
			break;
		case "hit":
			// If the second object is missing, the Collision carries a null gameObject. If the
			// first is missing, nothing is sent, but a frame still runs.
			Active (words[1])?.SendMessage ("OnCollisionEnter", new Collision { gameObject = Active (words[2]) });
			Host.Frame ();
			break;
		case "stay":
		case "exit":
			Active (words[1])?.SendMessage (words[0] == "stay" ? "OnTriggerStay2D" : "OnTriggerExit2D", Active (words[2])?.GetComponent<Collider2D> ());
			Host.Frame ();
			break;
		case "wait":
			// Plays Math.Round(seconds / 0.02) frames; wait 1 gives 50 frames.
			Host.Run (Number (words[1]));
			break;
		case "show":
			Show (words[1]);
			break;
		case "prefs":
			// HasKey tells an unset key apart from one stored as 0.
			Console.WriteLine (words[1] + " = " + (PlayerPrefs.HasKey (words[1]) ? PlayerPrefs.GetInt (words[1]).ToString () : "not set"));
			break;
		case "list":
			// Lists active scene objects in creation order, prefabs left out; repeated names
			// appear once per object.
			Console.WriteLine (string.Join (", ", Host.Objects.Where (o => o.activeInHierarchy).Select (o => o.name)));
			break;
		default:
			Console.WriteLine ("unknown command: " + string.Join (" ", words));
			break;
		}
	}

	/* Presses at from, moves to "to" over about half a second of frames, then releases */
	static void Drag (Vector3 from, Vector3 to) {
		// Plays 26 held frames (i = 0 to 25), exactly at from first and at to last. The first
		// frame reports GetMouseButtonDown, because the button was up before. For drag 0 0 100 50,
		// frame i = 5 holds at (20, 10).
		List<GameObject> before = Host.Objects.ToList ();
		for (int i = 0; i <= 25; i++) {
			Input.SetMouse (from + (to - from) * (i / 25f), true);
			Host.Frame ();
		}
		// Lists only objects created during the hold and still active at its end, as "name
		// xcount". Objects already destroyed are no longer in Host.Objects.
		IEnumerable<string> appeared = Host.Objects.Except (before).Where (o => o.activeInHierarchy).GroupBy (o => o.name).Select (g => g.Key + " x" + g.Count ());
		Console.WriteLine ("appeared while held: " + (appeared.Any () ? string.Join (", ", appeared) : "nothing"));
		// The report is written before the release frame, so anything created on release is not
		// listed.
		Input.SetMouse (to, false);
		Host.Frame ();
	}

	static void Show (string name) {
		// Unlike Find, this also reaches inactive objects and takes the first with that name.
		GameObject shown = Host.Objects.FirstOrDefault (o => o.name == name);
		if (shown == null) {
			Console.WriteLine ("no object " + name);
			return;
		}
		Transform parent = shown.transform.parent;
		Console.WriteLine (name + ": " + (shown.activeInHierarchy ? "active" : "inactive") + ", position " + shown.transform.position + (parent == null ? "" : ", parent " + parent.gameObject.name));
		foreach (Component component in shown.GetComponents<Component> ().Where (c => !(c is Transform))) {
			// The first matching type wins; components of any other type print only their type
			// name.
			string held = component switch {
				Text text => "\"" + text.text + "\"",
				Button button => "interactable " + button.interactable,
				Animator animator => "state " + animator.state,
				Rigidbody body => "velocity " + body.velocity,
				Renderer renderer => "material " + renderer.material.name + ", texture offset " + renderer.material.GetTextureOffset ("_MainTex"),
				Collider2D collider => "trigger " + collider.isTrigger,
				_ => "",
			};
			Console.WriteLine ("  " + component.GetType ().Name + (held == "" ? "" : ": " + held));
		}
	}

	/// <summary>
	/// Like GameObject.Find, this sees only active objects; it prints a note and returns null when
	/// none matches.
	/// </summary>
	static GameObject Active (string name) {
		GameObject found = GameObject.Find (name);
		if (found == null)
			Console.WriteLine ("no active object " + name);
		return found;
	}

	static float Number (string word) {
		// The decimal separator is a dot whatever the machine's locale; text that is not a number
		// throws FormatException, which Run reports.
		return float.Parse (word, CultureInfo.InvariantCulture);
	}
}
