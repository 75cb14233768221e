// The game's start. Unity is not on this machine, so this does Unity's part and no more: it lays
// out each scene's objects (placeholder sprites and clips named after what they stand for), runs
// the frames through the engine stand-in, and sends the player's taps to the handlers Unity would
// call. Every result it prints is read from the objects the game's scripts changed.
using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Drives one play-through in a fixed order. Boot's objects stay across scenes, and each scene
/// builder only creates objects, so Main must run frames with Engine.Run before those scripts'
/// Awake and Start happen and before any coroutine or Invoke can advance.
/// </summary>
public static class Program
{
	/// <summary>
	/// Also the prefix of both store product ids and of the rating link in Boot; the remove-ads id,
	/// for example, is GameId + ".removeads".
	/// </summary>
	public const string GameId = "com.example.slushmaker";
	/// <summary>
	/// Sprites builds every per-flavour array in this order, so Sprites("_recipe") gives
	/// orange_recipe, grape_recipe, lime_recipe; Menu also makes one card per entry, card_1 to
	/// card_3.
	/// </summary>
	public static readonly string[] Flavours = { "orange", "grape", "lime" };
	/// <summary>
	/// Machine makes this many sprites for each glass array: glass_1_front to glass_3_front, and
	/// glass_1_machine to glass_3_machine.
	/// </summary>
	public const int Glasses = 3;

	// Arguments: the menu card (flavour, 1-based), the glass (1-based), the remote ad-ids descriptor
	// and the cross-promotion permission file.
	static void Main(string[] args)
	{
		// int.Parse throws on text that is not a whole number, and no range check follows, so a
		// card such as 5 reaches the menu handler unchanged.
		int card = args.Length > 0 ? int.Parse(args[0]) : 1;
		int glass = args.Length > 1 ? int.Parse(args[1]) : 1;
		// Boot runs before any frame, so all of its behaviours are still waiting for Awake and
		// Start when the first Engine.Run begins.
		Boot(args.Length > 2 ? args[2] : "example/ads-ids.json", args.Length > 3 ? args[3] : "example/cb-permission.json");
		// At the default 0.02 s step, 0.1 s is five frames; Awake and Start both run on the first
		// of them, so the ids and PlayerPrefs printed next are read after the boot objects have
		// run both.
		Engine.Run(0.1f);
		Say("start: ids banner " + AdsIds.admobBan + ", interstitial " + AdsIds.admobInter + ", rewarded " + AdsIds.admobReward
			+ "; cross promotion " + AdsIds.CB_Promotion + "; stored updateCounter " + PlayerPrefs.GetInt("updateCounter", 0)
			+ ", admobBanner " + PlayerPrefs.GetString("admobBanner", "-") + ", show_banner " + PlayerPrefs.GetInt("show_banner", 0));

		// Menu only creates objects; the frames of the next Run give its behaviours Awake and
		// Start before the first tap.
		Scene_LoadSelection menu = Menu();
		Selected_Scene book = menu.book.GetComponent<Selected_Scene>();
		Engine.Run(0.1f);
		// The tap goes straight to the handler, with no hit test on the card.
		menu.OnclickMecuCard_Method(card);
		Say("menu card " + card + ": Scene_Value " + Scene_LoadSelection.Scene_Value + ", " + Shown(menu.menu_card) + ", " + string.Join(", ", menu.btn.Select(Shown)) + "; " + Buttons());
		// The card is hidden directly, standing for the player closing it; the buttons are read
		// again after another 0.1 s of frames.
		menu.menu_card.SetActive(false);
		Engine.Run(0.1f);
		Say("card closed: " + Buttons());
		book.OnClicNext();
		// Engine time keeps accumulating across calls, so the two page prints fall 0.4 s and 1 s
		// after the Next tap.
		Engine.Run(0.4f);
		Say("book Next at 0.4 s: " + Pages(book));
		Engine.Run(0.6f);
		Say("book Next at 1 s: " + Pages(book));
		book.OnClickPrevious();
		Engine.Run(1.1f);
		Say("book Previous: " + Pages(book));
		// SceneManager.loaded stays null, printing as an empty name, unless LoadScene is called
		// during the 0.6 s that follow; fruite_value only reads Scene_LoadSelection.Scene_Value.
		menu.OnclickLoad_Method();
		Engine.Run(0.6f);
		Say("Load: scene " + SceneManager.loaded + ", flavour " + Fruite_controller.fruite_value);

		SlushMainController machine = Machine();
		// Half a second of frames lets the machine scene's Awake and Start run before its icon,
		// recipe and layer sprites are read.
		Engine.Run(0.5f);
		Say("machine scene: fruit icon " + machine.fruite.sprite.name + ", recipe " + machine.juice_image.sprite.name + ", layers "
			+ machine.layer_Png[0].sprite.name + " and " + machine.layer_Png[1].sprite.name + ", cup animation on " + machine.cup_content.GetComponent<Animator>().enabled);
		// Glass 1 is tapped first and then the chosen glass, so with the default argument of 1 the
		// same glass is tapped twice.
		machine.OnclickGlassMethod(1);
		Say("glass 1: " + machine.glass_front.sprite.name + ", " + Shown(machine.NextItem_btn));
		machine.OnclickGlassMethod(glass);
		Say("glass " + glass + ": " + machine.glass_front.sprite.name + ", " + Shown(machine.NextItem_btn));
		machine.onClickNextMachine();
		Say("Next: " + Shown(machine.galss_obj) + ", " + Shown(machine.Machine_obj) + " holding " + machine.Glass_Front.sprite.name);
		// The juice is read 1 s after the tap, to two decimals, and again 3.5 s after it.
		machine.OnclicJuice_Function();
		Engine.Run(1);
		Say("machine tapped, 1 s: juice " + machine.juice_image.fillAmount.ToString("0.00") + ", " + Shown(machine.layer) + ", loop " + Audio().loop);
		Engine.Run(2.5f);
		Say("full: juice " + machine.juice_image.fillAmount + ", " + Shown(machine.Next_Scene) + ", " + Shown(machine.layer) + ", loop " + Audio().loop
			+ ", slush line animation on " + machine.slush_line.GetComponent<Animator>().enabled);

		SceneManager.LoadScene("Decoration");
		Decoration_Controller decoration = Decoration();
		Engine.Run(0.1f);
		Say("decoration scene: slush sprites " + decoration.glass_sprite.sprite.name + " and " + decoration.Slush.sprite.name);
		// straw_1 is StrawDta's first child because Decoration adds straw_1 before straw_2.
		Straw_Add straw = decoration.StrawDta.transform.GetChild(0).GetComponent<Straw_Add>();
		straw.OnMouseDown();
		Say("straw tapped: " + Shown(decoration.hand) + ", " + Shown(decoration.hand1));
		// GetComponent<Collider2D> returns the first Collider2D subtype present, here the cap's
		// PolygonCollider2D.
		straw.OnTriggerEnter2D(decoration.cap.GetComponent<Collider2D>());
		Say("straw touches the cap: " + string.Join(", ", decoration.straw.Select(Shown)) + ", " + Shown(decoration.next));
		// The glass's BoxCollider2D starts disabled, yet it is still passed, because a direct call
		// does not check the enabled flag.
		straw.OnTriggerEnter2D(decoration.decorationglass.GetComponent<Collider2D>());
		// straw_hint is counted only while both it and the glass are active in the hierarchy.
		Say("straw touches the glass: " + string.Join(", ", decoration.straw.Select(Shown)) + ", " + Shown(decoration.next) + ", Glass-tagged shown " + GameObject.FindGameObjectsWithTag("Glass").Length);
		decoration.OnClickDecoRtionNext();
		Say("Next: " + Shown(decoration.StrawDta) + ", " + Shown(decoration.Decoration_Dta) + ", " + Shown(decoration.hand1));
		decoration.onClickItemTray(2);
		Say("tray 2: " + string.Join(", ", decoration.tray.Select(Shown)));
		decoration.onClickItemTray(1);
		Say("tray 1: " + string.Join(", ", decoration.tray.Select(Shown)));
		Slush_Decorate drink = decoration.Slush.GetComponent<Slush_Decorate>();
		// The tray's children are copied into an array first. Press may add children to the tray,
		// and a live enumeration would read childCount as it goes and could visit those additions.
		foreach (GameObject item in decoration.tray[0].transform.Children().ToArray())
		{
			Transform copy = Press(item);
			Say("pressed " + item.name + ": " + copy.gameObject.name + " under " + copy.parent.gameObject.name + " at " + copy.localPosition + ", scale " + copy.localScale + "; dragged to " + item.transform.position);
			// The item's own BoxCollider2D, the first Collider2D it carries, stands for its
			// overlap with the drink.
			drink.OnTriggerEnter2D(item.GetComponent<Collider2D>());
			// GetComponent returns null for a missing component, and Object's bool conversion
			// turns that into the "no " prefix.
			Say(item.name + " entered: under " + item.transform.parent.gameObject.name + " at " + item.transform.localPosition + ", scale " + item.transform.localScale
				+ ", order " + item.GetComponent<Canvas>().sortingOrder + ", " + (item.GetComponent<Drag_Decorate>() ? "" : "no ") + "Drag_Decorate, " + (item.GetComponent<Drag2>() ? "" : "no ") + "Drag2");
		}
		decoration.Tap_TodrinkNext();
		Say("Tap to drink Next: " + Shown(decoration.tappbtn) + ", glass collider on " + decoration.decorationglass.GetComponent<BoxCollider2D>().enabled
			+ ", cap collider on " + decoration.cap.GetComponent<PolygonCollider2D>().enabled + ", trays shown " + decoration.tray.Count(t => t.activeSelf));

		TaptoDrink drinking = decoration.decorationglass.GetComponent<TaptoDrink>();
		// OnMouseDown, a 1 s Run and OnMouseUp stand for a 1 s hold. The 0.5 s after release shows
		// whether the fills still change once the press ends.
		drinking.OnMouseDown();
		Engine.Run(1);
		drinking.OnMouseUp();
		Engine.Run(0.5f);
		Say("held 1 s and released: " + Fills(drinking));
		drinking.OnMouseDown();
		Engine.Run(3);
		Say("held until empty: " + Fills(drinking) + ", " + Shown(drinking.nextBtn) + ", " + Shown(drinking.taptoagian) + ", glass collider on " + drinking.taptodrink.GetComponent<BoxCollider2D>().enabled);
		drinking.againeat();
		Say("tap again: " + Fills(drinking));

		Z spinner = Add<Z>("spinner");
		Engine.Run(1);
		Say("spinner after 1 s: z " + spinner.transform.rotation.eulerAngles.z);

		// CBinterstitial runs here and again as the last call of TapAdButtons, so it is called
		// twice in all.
		test buttons = Add<test>("ad_test_buttons");
		buttons.CBinterstitial();
		TapAdButtons(buttons);
		AdsIds.instance.ShowBanner();
		AdsIds.instance.HideBanner();
		Say("done");
	}

	/// <summary>The first scene's objects that outlive it.</summary>
	public static AdsIds Boot(string descriptorPath, string permissionPath)
	{
		// Set first because GeneralScript.SendExceptionEmail puts Application.identifier into the
		// mail subject.
		Application.identifier = GameId;
		Add<GeneralScript>("GeneralScript").emailAddress = "support@example.com";
		// All of AdsIds's fields are filled before any frame, so they are in place when its Awake
		// and Start run.
		AdsIds ads = Add<AdsIds>("AdsIds");
		ads.admobBanner = "admob-banner";
		ads.admobInterstial = "admob-interstitial";
		ads.admobRewarded = "admob-rewarded";
		ads.adsPosition = AdPosition.Bottom;
		ads.unityId = "unity-game";
		ads.ratesusAndroid = "market://details?id=" + GameId;
		ads.adsIdsDropboxLink = new Uri(Path.GetFullPath(descriptorPath)).AbsoluteUri;
		ads.CB_permissionUrl = new Uri(Path.GetFullPath(permissionPath)).AbsoluteUri;
		// Two non-consumable products, each flagged for what it unlocks through removeads or
		// unLockAll.
		ads.InAppIds = new[] {
			new InAppKeys { Id = GameId + ".removeads", Type = ProductType.NonConsumable, removeads = true },
			new InAppKeys { Id = GameId + ".unlockall", Type = ProductType.NonConsumable, unLockAll = true },
		};
		// Added last, so within each frame's Awake and Start passes it runs after GeneralScript
		// and AdsIds, since those passes follow creation order.
		Add<AdmobIntilization>("AdmobIntilization");
		return ads;
	}

	/// <summary>Every scene has its own.</summary>
	public static Sound_Effect SoundManager()
	{
		// A new Sound_Manager is made for each scene; Audio() finds it by this name.
		Sound_Effect sound = Add<Sound_Effect>("Sound_Manager");
		// The AudioSource sits on the same object, which lets Audio() read its loop flag.
		sound.gameObject.AddComponent<AudioSource>();
		sound.Click_Sound = Clips("click_1", "click_2");
		sound.Drag_sound = Clips("drag_1", "drag_2");
		sound.Effect_Sound = Clips("effect_1", "effect_2");
		sound.Fruite_Cutting = Clips("cut_1", "cut_2");
		sound.Water_Pour = new AudioClip { name = "water_pour" };
		sound.Machine_Pour = new AudioClip { name = "machine_pour" };
		sound.Drinking_Eating = new AudioClip { name = "drinking" };
		sound.Slush_Pour = new AudioClip { name = "slush_pour" };
		sound.LevelComplete = new AudioClip { name = "level_complete" };
		sound.StrawAdd = new AudioClip { name = "straw_add" };
		sound.OvenStart = new AudioClip { name = "oven_start" };
		sound.OvenComplete = new AudioClip { name = "oven_complete" };
		sound.Blender = new AudioClip { name = "blender" };
		return sound;
	}

	/// <summary>The menu: flavour cards, the menu card, the reward panel and the recipe book.</summary>
	public static Scene_LoadSelection Menu()
	{
		SoundManager();
		Scene_LoadSelection menu = Add<Scene_LoadSelection>("Menu");
		menu.menu_card = Obj("menu_card", null, false);
		menu.Reward_panel = Obj("Reward_panel", null, false);
		// Of the three buttons, only btn_play starts hidden.
		menu.btn = new[] { Obj("btn_cards"), Obj("btn_settings"), Obj("btn_play", null, false) };
		for (int i = 1; i <= Flavours.Length; i++)
			Obj("card_" + i, null, true, "Player").AddComponent<tk2dButton>();
		menu.book = Obj("book");
		Selected_Scene book = menu.book.AddComponent<Selected_Scene>();
		// Only the first right and left pages start shown. The boundary page and Previous start
		// hidden and Next starts shown, all under book.
		book.Right_page = new[] { Obj("right_page_1", menu.book), Obj("right_page_2", menu.book, false), Obj("right_page_3", menu.book, false) };
		book.Left_Page = new[] { Obj("left_page_1", menu.book), Obj("left_page_2", menu.book, false) };
		book.Bountry_page = Obj("boundary_page", menu.book, false);
		book.Next_Btn = Obj("book_next", menu.book);
		book.Previous_Btn = Obj("book_previous", menu.book, false);
		return menu;
	}

	/// <summary>"Favourite_slush": the glasses, then the machine.</summary>
	public static SlushMainController Machine()
	{
		SoundManager();
		SlushMainController machine = Add<SlushMainController>("SlushMainController");
		machine.NextItem_btn = Obj("next_item", null, false);
		machine.galss_obj = Obj("glasses");
		machine.glass_front = Add<Image>("chosen_glass", machine.galss_obj);
		machine.front_sprite = Enumerable.Range(1, Glasses).Select(i => Sprite("glass_" + i + "_front")).ToArray();
		machine.cup_content = Add<Animator>("cup_content", machine.galss_obj).gameObject;
		machine.fruite = Add<Image>("fruit_icon");
		// One sprite per flavour, such as orange_icon, grape_icon and lime_icon.
		machine.fruite_icon = Sprites("_icon");
		machine.Machine_obj = Obj("machine", null, false);
		machine.Glass_Front = Add<Image>("machine_glass", machine.Machine_obj);
		machine.GlassSprite = Enumerable.Range(1, Glasses).Select(i => Sprite("glass_" + i + "_machine")).ToArray();
		machine.juice_image = Add<Image>("juice", machine.Machine_obj);
		machine.juice_image.fillAmount = 0;
		machine.fruite_recipe = Sprites("_recipe");
		machine.layer = Obj("layer", machine.Machine_obj, false);
		machine.layer_Png = new[] { Add<Image>("layer_1", machine.layer), Add<Image>("layer_2", machine.layer) };
		machine.layer_aprite1 = Sprites("_layer_1");
		machine.layer_aprite2 = Sprites("_layer_2");
		machine.slush_line = Add<Animator>("slush_line", machine.Machine_obj).gameObject;
		// The slush line's Animator starts off; the final print of the machine scene reports its
		// flag.
		machine.slush_line.GetComponent<Animator>().enabled = false;
		machine.hand = Obj("hand", machine.Machine_obj);
		machine.hit = new[] { Add<ParticleSystem>("hit_1"), Add<ParticleSystem>("hit_2"), Add<ParticleSystem>("hit_3") };
		machine.Next_Scene = Obj("next_scene", null, false);
		return machine;
	}

	/// <summary>"Decoration": the straws, the topping trays on the drink, then drinking it.</summary>
	public static Decoration_Controller Decoration()
	{
		SoundManager();
		Decoration_Controller decoration = Add<Decoration_Controller>("Decoration_Controller");
		// Tagged Player and given a disabled BoxCollider2D; the print after Tap_TodrinkNext reads
		// that flag.
		GameObject glass = Obj("glass", null, true, "Player");
		glass.AddComponent<BoxCollider2D>().enabled = false;
		decoration.decorationglass = glass;
		decoration.glass_sprite = Add<SpriteRenderer>("slush_sprite", glass);
		decoration.Slush = Add<Image>("slush", glass);
		decoration.slushSprite = Sprites("_slush");
		// The only Glass-tagged object, counted after the straw touches the glass.
		Obj("straw_hint", glass, true, "Glass");
		decoration.straw = new[] { "straw_1_back", "straw_1_front", "straw_2_back", "straw_2_front" }.Select(n => Obj(n, glass, false)).ToArray();
		decoration.cap = Obj("cap", glass);
		decoration.cap.AddComponent<PolygonCollider2D>();
		decoration.hand = Obj("hand");
		decoration.hand1 = Obj("hand_1", null, false);
		decoration.next = Obj("straw_next", null, false);
		decoration.StrawDta = Obj("straw_step");
		for (int i = 1; i <= 2; i++)
		{
			Straw_Add straw = Add<Straw_Add>("straw_" + i, decoration.StrawDta);
			straw.gameObject.AddComponent<BoxCollider2D>();
			// For i = 1 this picks straw[0] and straw[1], the first straw's back and front; for i
			// = 2 it picks straw[2] and straw[3].
			straw.straw = decoration.straw[2 * i - 2];
			straw.starw1 = decoration.straw[2 * i - 1];
			straw.nextbtn = decoration.next;
		}
		decoration.Decoration_Dta = Obj("decoration_step", null, false);
		decoration.decorationbtbn = Obj("decoration_buttons", decoration.Decoration_Dta);
		decoration.taptodinknext = Obj("tap_to_drink_next", null, false);
		decoration.tappbtn = Obj("tap_button", null, false);
		decoration.tray = new[] { Obj("tray_1", decoration.Decoration_Dta), Obj("tray_2", decoration.Decoration_Dta, false), Obj("tray_3", decoration.Decoration_Dta, false) };
		// Set before the toppings are added, so a tray item at local x -80 sits at world (-80,
		// -300, 0) until it is dragged.
		decoration.tray[0].transform.localPosition = new Vector3(0, -300, 0);
		Topping("cherry", decoration.tray[0], -80, "Fruite");
		Topping("kiwi", decoration.tray[0], 0, "Fruite");
		// The spoon is the only tray item left Untagged.
		Topping("spoon", decoration.tray[0], 80, "Untagged");
		Topping("sprinkles", decoration.tray[1], 0, "Fruite");
		Topping("candy", decoration.tray[2], 0, "Fruite");
		// One object serves as both Slush_Decorate's juice and TaptoDrink's SlushCount; Fills
		// reads the Image on each of its children.
		GameObject toppings = Obj("toppings", glass);
		decoration.Slush.gameObject.AddComponent<Slush_Decorate>().juice = toppings;
		TaptoDrink drinking = glass.AddComponent<TaptoDrink>();
		drinking.SlushImage = decoration.Slush;
		drinking.SlushCount = toppings;
		drinking.nextBtn = Obj("drink_next", null, false);
		drinking.taptoagian = Obj("tap_again", null, false);
		// The glass is its own tap target.
		drinking.taptodrink = glass;
		decoration.hit = Add<ParticleSystem>("hit");
		decoration.gud = Add<ParticleSystem>("gud");
		decoration.lite = Add<ParticleSystem>("lite");
		decoration.star1 = Add<ParticleSystem>("star_1");
		decoration.star2 = Add<ParticleSystem>("star_2");
		return decoration;
	}

	/// <summary>The player taps each ad test button once.</summary>
	public static void TapAdButtons(test buttons)
	{
		buttons.interadmob();
		buttons.rewardAdmob();
		buttons.CallBaner();
		buttons.callIronRewarded();
		buttons.CallIronInter();
		buttons.CallApplovinInt();
		buttons.CallApplovinRew();
		buttons.unityAds();
		buttons.unityReard();
		buttons.CBinterstitial();
	}

	/// <summary>A tray item: pressed it leaves a copy, dragged it follows the pointer.</summary>
	static void Topping(string name, GameObject tray, float x, string tag)
	{
		GameObject item = Obj(name, tray, true, tag);
		item.transform.localPosition = new Vector3(x, 0, 0);
		item.AddComponent<Image>();
		// The collider lets Main pass the item itself to the drink's trigger; the Canvas holds the
		// sortingOrder that Main prints.
		item.AddComponent<BoxCollider2D>();
		item.AddComponent<Canvas>();
		item.AddComponent<Drag>();
		Drag_Decorate press = item.AddComponent<Drag_Decorate>();
		press.Tray = tray;
		press.itemScale = new Vector3(0.8f, 0.8f, 1);
	}

	/// <summary>The player presses a tray item and drags it over the drink; returns the copy left in the tray.</summary>
	public static Transform Press(GameObject item)
	{
		// The tray is read before the handlers run, because they may give the item another parent.
		Transform tray = item.transform.parent;
		item.GetComponent<Drag_Decorate>().OnMouseDown();
		Input.mousePosition = new Vector3(0, 40, 0);
		item.GetComponent<Drag>().OnMouseDrag();
		// The copy is taken to be the tray's last child, which holds only if OnMouseDown added a
		// child to the tray.
		return tray.GetChild(tray.childCount - 1);
	}

	public static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		GameObject go = new GameObject(name) { tag = tag };
		// Assigning parent keeps world position and scale. A new child of an object at world (0,
		// -300, 0) therefore starts at local (0, 300, 0), still at the world origin; callers that
		// care set localPosition afterwards, as Topping does.
		go.transform.parent = parent?.transform;
		// Only the flag changes; no handler runs.
		go.SetActive(active);
		return go;
	}

	public static T Add<T>(string name, GameObject parent = null) where T : Component, new()
	{
		return Obj(name, parent).AddComponent<T>();
	}

	static Sprite Sprite(string name) { return new Sprite { name = name }; }
	static Sprite[] Sprites(string suffix) { return Flavours.Select(f => Sprite(f + suffix)).ToArray(); }
	static AudioClip[] Clips(params string[] names) { return names.Select(n => new AudioClip { name = n }).ToArray(); }

	static void Say(string line) { Console.WriteLine("== " + line); }
	/// <summary>
	/// Uses activeSelf, so a child under a hidden parent still prints as shown.
	/// </summary>
	static string Shown(GameObject go) { return go.name + (go.activeSelf ? " shown" : " hidden"); }
	/// <summary>
	/// Reads every active Player-tagged object, so each one must carry a tk2dButton or the call
	/// throws.
	/// </summary>
	static string Buttons() { return "Player buttons enabled: " + string.Join(" ", GameObject.FindGameObjectsWithTag("Player").Select(b => b.GetComponent<tk2dButton>().enabled)); }
	/// <summary>
	/// Find returns the first active object with this name in creation order, so an earlier scene's
	/// Sound_Manager that survived a load would be read instead of the current one.
	/// </summary>
	static AudioSource Audio() { return GameObject.Find("Sound_Manager").GetComponent<AudioSource>(); }

	static System.Collections.Generic.IEnumerable<GameObject> Children(this Transform t)
	{
		// Lazy: childCount and each child are read during enumeration, not when Children is
		// called.
		return Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).gameObject);
	}

	static string Pages(Selected_Scene book)
	{
		// Order: right pages, left pages, the boundary page, Next, Previous, then the boundary
		// page's y angle with no decimals.
		return string.Join(", ", book.Right_page.Concat(book.Left_Page).Append(book.Bountry_page).Append(book.Next_Btn).Append(book.Previous_Btn).Select(Shown))
			+ ", boundary y " + book.Bountry_page.transform.localEulerAngles.y.ToString("0");
	}

	static string Fills(TaptoDrink drinking)
	{
		// Each toppings child must carry an Image; every fill is shown to two decimals.
		return "slush " + drinking.SlushImage.fillAmount.ToString("0.00") + ", toppings "
			+ string.Join(" ", drinking.SlushCount.transform.Children().Select(t => t.GetComponent<Image>().fillAmount.ToString("0.00")));
	}
}
