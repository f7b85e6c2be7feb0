/*
 * Drives the garage, car shop, in-app purchase screen, splash and menu, and daily prize wheel
 * through simulated frames, key presses and swipes, then checks the UI state and PlayerPrefs
 * values each leaves behind. Scenes are built by hand: Wired fills a script's public object
 * fields, and builders such as BuildGarage, Shop, BuildInApp and Wheel set the remaining fields
 * the scripts read. The wheel tests share static handles that Wheel assigns, so Wheel has to run
 * before Overlay, Settle or any use of h, sw, rw, tik, wins or typer. Prices, unlock keys and spin
 * counts are checked through PlayerPrefs, read back with Pref.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class MenuAndShopTests : GameTest
{
	/// <summary>
	/// Prize message per wheel slot: slot i is expected to show Msgs[i], and DailyPrizeWheel
	/// predicts the shown text from whichever slot ends nearest the pointer.
	/// </summary>
	static readonly string[] Msgs = { "1 Boost", "Spin again", "2 Slow", "500 Score", "Revive", "2 Boosts", "750 Score", "1 Slow" };
	/// <summary>
	/// Static handles that every call to Wheel reassigns; they are shared by all tests, so only
	/// tests that call Wheel first may read them.
	/// </summary>
	static daily_deal_handler h;
	static swape_wheel sw;
	static rotate_wheel rw;
	static play_tik_tik tik;
	static daily_deals_wins wins;
	static animated_text typer;

	/// <summary>
	/// A key that was never set reads as 0, which the lock and spin-count assertions depend on.
	/// </summary>
	static int Pref (string key) { return PlayerPrefs.GetInt (key); }

	// A script with each of its public object fields wired to a new object named after the field.
	static T Wired<T> (string name) where T : MonoBehaviour
	{
		T s = Add<T> (name);
		// Only public instance fields are touched: a field typed exactly GameObject gets a bare
		// object, and a field of a Component subclass gets an object carrying that component so
		// GetComponent finds it. Strings, arrays and other field types are left for the caller.
		foreach (FieldInfo f in typeof (T).GetFields (BindingFlags.Public | BindingFlags.Instance))
			if (f.FieldType == typeof (GameObject)) f.SetValue (s, Make (f.Name));
			else if (f.FieldType.IsSubclassOf (typeof (Component))) f.SetValue (s, Make (f.Name, f.FieldType).GetComponent (f.FieldType));
		return s;
	}

	static ShopManager BuildGarage ()
	{
		ShopManager g = Wired<ShopManager> ("Garage");
		// These are the two clip names the Garage test expects the Animation to play for car 1 and
		// car 2.
		Clips (g.gameObject, "CarRotating", "CarRotating2");
		// Both panels start hidden so the tests can see a short-cash purchase or a scene load turn
		// them on.
		g.InsuffCashImg.SetActive (false);
		g.LoadingObjects.SetActive (false);
		return g;
	}

	static CarShop Shop ()
	{
		CarShop s = Wired<CarShop> ("CarShop");
		// Only car 0 starts visible; the CarShop test checks which of the eight entries is active
		// after each move.
		s.cars = new GameObject[8];
		for (int i = 0; i < 8; i++) { s.cars[i] = Make ("Car" + i); s.cars[i].SetActive (i == 0); }
		s.InsuffCashImg.SetActive (false);
		return s;
	}

	// Too little cash shows the image and changes nothing; the exact price buys the car.
	static void Buy (Action press, GameObject insuff, int car, int price)
	{
		insuff.SetActive (false);
		// With a price of 20000 the cash is 19999: the press must show the image, leave 19999 and
		// keep the car's key at 0.
		PlayerPrefs.SetInt ("TOTAL_CASH", price - 1);
		press ();
		Assert.True (insuff.activeSelf);
		Assert.Equal (price - 1, Pref ("TOTAL_CASH"));
		Assert.Equal (0, Pref ("IS_CAR" + car + "_LOCKED"));
		// At exactly the price the cash must fall to 0, the key turn to 1 and the car become
		// OPPONENT_CAR, so the price is an inclusive limit.
		PlayerPrefs.SetInt ("TOTAL_CASH", price);
		press ();
		Assert.Equal (0, Pref ("TOTAL_CASH"));
		Assert.Equal (1, Pref ("IS_CAR" + car + "_LOCKED"));
		Assert.Equal (car, Pref ("OPPONENT_CAR"));
	}

	static void BuildInApp ()
	{
		InAppSceneManager m = Wired<InAppSceneManager> ("InApp");
		// InAppBackGoesWhereItCameFrom expects Escape from the menu to reach DummyMenu and
		// LoadLevelSelectionScene to reach LevelSelectionScene.
		m.NextScene = "LevelSelectionScene";
		m.PreviousScene = "DummyMenu";
		m.LoadingObjects.SetActive (false);
		// The button carries Button and Image so InAppScene can check, with CAN_SHOW_ADS at 1,
		// that DisableInappBt turns both off.
		Make ("NoAdsButton", typeof (Button), typeof (Image), typeof (DisableInappBt));
		Add<InappSceneFirstTimeAnim> ("Panel").PanelRect = Add<ScrollRect> ("Scroll");
		Add<InappHandManager> ("Hand");
		Add<DummyCashAdder> ("CashAdder");
	}

	static InAppSceneManager InApp ()
	{
		// The tests register BuildInApp under this name first; one frame passes before the manager
		// is looked up.
		Engine.LoadScene ("BundleInAppScene");
		Frames (1);
		return Object.FindObjectOfType<InAppSceneManager> ();
	}

	// The prize wheel panel: eight slots on the wheel, slot 0 under the pointer.
	static void Wheel ()
	{
		h = Wired<daily_deal_handler> ("DailyDeals");
		sw = h.gameObject.AddComponent<swape_wheel> ();
		sw.wheel = h.wheel;
		sw.swape_distt = 100;
		tik = h.wheel.AddComponent<play_tik_tik> ();
		rw = h.wheel.AddComponent<rotate_wheel> ();
		h.wheel.AddComponent<AudioSource> ();
		wins = Add<daily_deals_wins> ("Pointer");
		// The pointer sits at (0, 100, 0), the same offset from the wheel that slot 0 gets below.
		wins.transform.position = new Vector3 (0, 100, 0);
		typer = Add<animated_text> ("WinText");
		typer.AllTextRefugee = typer.gameObject.AddComponent<Text> ();
		typer.allMessages = Msgs;
		typer.letterPause = 0.05f;
		typer.rotating_wheel = h.wheel;
		wins.win_text = typer.gameObject;
		// One array is shared, so later writes into it reach both scripts, while assigning a new
		// array to wins.objs leaves tik with the old one.
		wins.objs = tik.objs = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			wins.objs[i] = Make ("Slot" + i, h.wheel.transform);
			// Slot i sits 100 units from the wheel centre, turned 45·i degrees about z: slot 2
			// turns (0, 100, 0) by 90 degrees to (−100, 0, 0).
			wins.objs[i].transform.localPosition = Quaternion.Euler (0, 0, 45 * i) * new Vector3 (0, 100, 0);
		}
		tik.distance_from = wins.gameObject;
		rw.main_obj = h.gameObject;
		rw.daily_deal_win_obj = wins.gameObject;
		// The overlay starts inactive; Overlay reads the alpha of its Image to follow the fade
		// during a spin.
		rw.transparent_image = Hidden ("Overlay");
		rw.transparent_image.AddComponent<Image> ();
	}

	static float Overlay () { return rw.transparent_image.GetComponent<Image> ().color.a; }

	// Plays until the wheel has stopped and its prize message is over.
	static void Settle ()
	{
		// Waits at most 1500 frames for both scripts to clear wait_for_touch_again, and the
		// assertion fails the test rather than looping forever.
		for (int i = 0; i < 1500 && (h.wait_for_touch_again || sw.wait_for_touch_again); i++) Frames (1);
		Assert.False (h.wait_for_touch_again || sw.wait_for_touch_again);
	}

	[Fact]
	public void Garage ()
	{
		// 30000 covers car 2's price of 20000 and leaves the 10000 checked after the purchase.
		PlayerPrefs.SetInt ("TOTAL_CASH", 30000);
		ShopManager g = BuildGarage ();
		Animation turn = g.GetComponent<Animation> ();
		Frames (1);
		Assert.Equal ("30000", g.CashTExt.text);
		Assert.True (g.Nav1Bck.activeSelf);
		Assert.Equal ("CarRotating", turn.Current);
		// This first press comes too soon after opening and is expected to change nothing; after
		// two seconds the next press moves to car 2.
		Engine.Press (KeyCode.RightArrow);
		Frames (1);
		Assert.True (g.Nav1Bck.activeSelf);
		Seconds (2);
		Engine.Press (KeyCode.RightArrow);
		Frames (1);
		Assert.True (g.Nav2Bck.activeSelf);
		Assert.False (g.Nav1Bck.activeSelf);
		Assert.True (g.Car2Stats.activeSelf);
		Assert.Equal ("CarRotating2", turn.Current);
		Assert.True (g.Car2LockImg.activeSelf);
		Assert.True (g.PurchaseButton.activeSelf);
		Assert.False (g.NextButton.activeSelf);
		Assert.Equal (1, Pref ("OPPONENT_CAR"));

		g.OnPurchaseButtonPressed ();
		Frames (1);
		Assert.Equal ("10000", g.CashTExt.text);
		Assert.False (g.Car2LockImg.activeSelf);
		Assert.True (g.NextButton.activeSelf);
		Assert.Equal (2, Pref ("OPPONENT_CAR"));

		// Loading is expected to show 30% on the second frame and to reach the Shop level one
		// frame later.
		g.LoadShopScene ();
		Frames (2);
		Assert.True (g.LoadingObjects.activeSelf);
		Assert.Equal ("30%", g.LoadingText.text);
		Frames (1);
		Assert.Equal ("Shop", Application.loadedLevelName);
	}

	[Fact]
	public void CarShop ()
	{
		CarShop s = Shop ();
		Frames (1);
		// Cash is set after the shop's first frame, so the 12345 shown next frame means the shop
		// re-reads it while running.
		PlayerPrefs.SetInt ("TOTAL_CASH", 12345);
		Engine.Press (KeyCode.RightArrow);
		Frames (1);
		Assert.Equal ("12345", s.CashTExt.text);
		Assert.True (s.cars[1].activeSelf);
		Assert.False (s.cars[0].activeSelf);
		Assert.True (s.car2Stats.activeSelf);
		Assert.True (s.Car2LockImg.activeSelf);
		Assert.True (s.PurchaseButton.activeSelf);
		Assert.False (s.getFree.activeSelf);
		// The free-unlock option appears only after about two seconds on a locked car.
		Seconds (2.1f);
		Assert.True (s.getFree.activeSelf);

		PlayerPrefs.SetInt ("IS_CAR2_LOCKED", 1);  // what a finished "CarUnlock" video writes
		Frames (1);
		Assert.False (s.Car2LockImg.activeSelf);
		Assert.False (s.getFree.activeSelf);
		Assert.True (s.NextBtn.activeSelf);
		Assert.False (s.PurchaseButton.activeSelf);
		Assert.Equal (2, Pref ("OPPONENT_CAR"));

		s.PreviousCarButton ();
		Assert.True (s.cars[5].activeSelf);
		Assert.True (s.car1Stats.activeSelf);
		Assert.Equal (1, Pref ("OPPONENT_CAR"));
		Engine.Press (KeyCode.LeftArrow);
		Frames (1);
		Assert.True (s.cars[4].activeSelf);
		Assert.True (s.car4Stats.activeSelf);
		Assert.True (s.Car4LockImg.activeSelf);
		// Moving on from locked car 4 leaves OPPONENT_CAR at 1.
		s.NextCarButton ();
		Assert.True (s.cars[0].activeSelf);
		Assert.Equal (1, Pref ("OPPONENT_CAR"));

		Engine.Press (KeyCode.Escape);
		Frames (1);
		Assert.Equal ("DummyMenu", Application.loadedLevelName);
	}

	[Fact]
	public void InAppScene ()
	{
		Engine.Scenes["BundleInAppScene"] = BuildInApp;
		PlayerPrefs.SetInt ("From_Menu", 1);
		PlayerPrefs.SetInt ("CAN_SHOW_ADS", 1);
		// timeScale is zeroed first so the test can see the scene restore it to 1.
		Time.timeScale = 0;
		InAppSceneManager m = InApp ();
		Assert.Equal (1, Time.timeScale);
		Assert.False (m.ContinueButton.activeSelf);
		GameObject noAds = Object.FindObjectOfType<DisableInappBt> ().gameObject;
		Assert.False (noAds.GetComponent<Button> ().enabled);
		Assert.False (noAds.GetComponent<Image> ().enabled);
		Assert.Equal (-3000, Object.FindObjectOfType<InappSceneFirstTimeAnim> ().PanelRect.velocity.x);
		DummyCashAdder adder = Object.FindObjectOfType<DummyCashAdder> ();
		// From 0, two calls give 20000, so each adds 10000.
		adder.AddCash ();
		adder.AddCash ();
		Assert.Equal (20000, Pref ("TOTAL_CASH"));
		GameObject hand = Object.FindObjectOfType<InappHandManager> ().gameObject;
		// The hand is expected visible at 2.9 seconds and hidden by 3.1.
		Seconds (2.9f);
		Assert.True (hand.activeSelf);
		Seconds (0.2f);
		Assert.False (hand.activeSelf);

		// The play screen's in-app panel flings one way, then the other on its next opening.
		GameObject play = Hidden ("PlayInApp");
		InappGamePlayScene p = play.AddComponent<InappGamePlayScene> ();
		p.PanelRect = Add<ScrollRect> ("PlayScroll");
		play.SetActive (true);
		Assert.Equal (-3000, p.PanelRect.velocity.x);
		// Disabling and re-enabling counts as a new opening, which flips the fling from −3000 to
		// 3000.
		play.SetActive (false);
		play.SetActive (true);
		Assert.Equal (3000, p.PanelRect.velocity.x);

		m.LoadLevelAsyn ("LevelSelectionScene");
		Frames (2);
		Assert.True (m.LoadingObjects.activeSelf);
		Assert.Equal ("30%", m.LoadingText.text);
		Frames (1);
		Assert.Equal ("LevelSelectionScene", Application.loadedLevelName);
	}

	[Fact]
	public void DailyPrizeWheel ()
	{
		PlayerPrefs.SetInt ("SOUND", 1);
		Wheel ();
		Add<same_day_or_not> ("DayCheck");
		GameObject icon = Make ("Icon", typeof (RectTransform));
		Add<is_daily_deal_present> ("Present").wheel = icon;
		Text clock = Make ("Clock", typeof (Text), typeof (demaining_time)).GetComponent<Text> ();
		// Thirty frames let the day check grant the first-day spins, shown as 2, and let the clock
		// and icon update.
		Frames (30);
		Assert.Equal ("2", h.chances_remm.text);
		Assert.True (h.shine.activeSelf);
		Assert.False (h.no_more_daily_deals.activeSelf);
		Assert.InRange (icon.transform.eulerAngles.z, 309f, 311f);
		// The clock is expected as hours, minutes and seconds left in the day, with hours equal to
		// 23 minus the current hour.
		Assert.Matches ("^" + (23 - DateTime.Now.Hour) + @" : \d+ : \d+$", clock.text);
		Assert.False (h.wheel.GetComponent<AudioSource> ().isPlaying);

		// A spin takes one chance at once, shows the overlay and turns the tick sound on; the
		// audio starts only on the next frame.
		h.rotate_wheel ();
		Assert.Equal ("1", h.chances_remm.text);
		Assert.True (h.shine.activeSelf);
		Assert.True (rw.transparent_image.activeSelf);
		Assert.True (tik.play_tik_tik_sound);
		Frames (1);
		Assert.True (h.wheel.GetComponent<AudioSource> ().isPlaying);
		Frames (29);
		Assert.InRange (Overlay (), 0.01f, 0.5f);
		// Waits up to 900 frames for the first letter of the prize message.
		for (int i = 0; i < 900 && typer.AllTextRefugee.text == ""; i++) Frames (1);
		Assert.False (tik.play_tik_tik_sound);
		Assert.Equal (1, Overlay ());
		Seconds (1);
		// The expected prize is the slot nearest the pointer in world space after the wheel stops.
		int near = Enumerable.Range (0, 8).OrderBy (i => Vector3.Distance (wins.objs[i].transform.position, wins.transform.position)).First ();
		Assert.Equal (Msgs[near], typer.AllTextRefugee.text);
		Seconds (2);
		// Two seconds after the message, it is expected cleared and the overlay hidden.
		Assert.Equal ("", typer.AllTextRefugee.text);
		Assert.False (rw.transparent_image.activeSelf);

		Engine.Press (KeyCode.Escape);
		Frames (1);
		Assert.False (h.gameObject.activeSelf);
		Assert.True (h.prev_cat.activeSelf);
	}

	[Fact]
	public void SplashAndMenu ()
	{
		Engine.Scenes["DummyMenu"] = () =>
		{
			Add<MenuCars> ("MenuCars").Cars = Hidden ("Cars");
			TitleImage t = Add<TitleImage> ("Title");
			t.img1 = Make ("Img1");
			t.img2 = Make ("Img2");
			Add<loadingAds> ("LoadingAds").LoadingText = Add<Text> ("LoadingText");
			Add<CheckPref> ("CheckPref").Pref = Add<Text> ("PrefText");
		};
		// The splash is expected to load DummyMenu between 0.9 and 1.2 seconds.
		Add<MenuLoaderAfterSplash> ("Splash").SceneName = "DummyMenu";
		Seconds (0.9f);
		Assert.Equal ("", Application.loadedLevelName);
		Seconds (0.3f);
		Assert.Equal ("DummyMenu", Application.loadedLevelName);

		GameObject cars = Object.FindObjectOfType<MenuCars> ().Cars;
		TitleImage title = Object.FindObjectOfType<TitleImage> ();
		loadingAds ads = Object.FindObjectOfType<loadingAds> ();
		Text pref = Object.FindObjectOfType<CheckPref> ().Pref;
		// The loading text is expected at 18% after 1.3 more seconds and 36% after 2.6; the ads
		// object shows about 5.4 seconds in and is gone a second later.
		Seconds (1.3f);
		Assert.True (cars.activeSelf);
		Assert.False (title.img2.activeSelf);
		Assert.Equal ("18%", ads.LoadingText.text);
		Assert.Equal ("0", pref.text);
		Seconds (1.3f);
		Assert.True (title.img2.activeSelf);
		Assert.False (title.img1.activeSelf);
		Assert.Equal ("36%", ads.LoadingText.text);
		Seconds (2.8f);
		Assert.False (cars.activeSelf);
		Assert.True (ads.gameObject.activeSelf);
		Seconds (1);
		Assert.True (cars.activeSelf);
		Assert.False (ads.gameObject.activeSelf);
		// CheckPref is expected to show the new CAN_SHOW_ADS value within one frame.
		PlayerPrefs.SetInt ("CAN_SHOW_ADS", 1);
		Frames (1);
		Assert.Equal ("1", pref.text);
	}

	[Fact]
	public void ShopPricesAndShortCash ()
	{
		ShopManager g = BuildGarage ();
		CarShop s = Shop ();
		Frames (1);
		// Prices are indexed by car minus 2: garage car 3 costs garage[1] = 50000, shop car 4
		// costs shop[2] = 50000.
		int[] garage = { 20000, 50000, 100000, 175000 }, shop = { 10000, 20000, 50000 };
		for (int car = 2; car <= 5; car++)
		{
			// Each right press waits two seconds so it is not ignored, as in Garage.
			Seconds (2);
			g.OnRightKeyPressed ();
			Buy (g.OnPurchaseButtonPressed, g.InsuffCashImg, car, garage[car - 2]);
		}
		PlayerPrefs.DeleteAll ();  // the two shops share the IS_CARn_LOCKED keys
		for (int car = 2; car <= 4; car++)
		{
			s.NextCarButton ();
			Buy (s.OnPurchaseButtonPressed, s.InsuffCashImg, car, shop[car - 2]);
			Assert.False (s.InsuffCashImg.activeSelf);
		}
	}

	[Fact]
	public void GarageWrapsAndKeepsOwnedChoice ()
	{
		// Starting on owned car 5, right is expected to wrap to car 1 and left back to 5; stepping
		// onto locked car 4 keeps OPPONENT_CAR at 5.
		PlayerPrefs.SetInt ("OPPONENT_CAR", 5);
		PlayerPrefs.SetInt ("IS_CAR5_LOCKED", 1);
		ShopManager g = BuildGarage ();
		Frames (1);
		Assert.True (g.Nav5Bck.activeSelf);
		Assert.True (g.NextButton.activeSelf);
		Seconds (2);
		g.OnRightKeyPressed ();
		Assert.True (g.Nav1Bck.activeSelf);
		Assert.False (g.Nav5Bck.activeSelf);
		Assert.Equal (1, Pref ("OPPONENT_CAR"));
		Seconds (2);
		g.OnLeftKeyPressed ();
		Assert.True (g.Nav5Bck.activeSelf);
		Assert.Equal (5, Pref ("OPPONENT_CAR"));
		Seconds (2);
		g.OnLeftKeyPressed ();
		Assert.True (g.Nav4Bck.activeSelf);
		Assert.True (g.Car4LockImg.activeSelf);
		Assert.True (g.PurchaseButton.activeSelf);
		Assert.Equal (5, Pref ("OPPONENT_CAR"));
		Engine.Press (KeyCode.Escape);
		Frames (1);
		Assert.Equal ("DummyMenu", Application.loadedLevelName);
	}

	[Fact]
	public void InAppBackGoesWhereItCameFrom ()
	{
		Engine.Scenes["BundleInAppScene"] = BuildInApp;
		PlayerPrefs.SetInt ("From_Menu", 1);
		InApp ();
		// Leaving from the menu clears From_Menu, so the next visit shows Continue and its back
		// button leads to Shop.
		Engine.Press (KeyCode.Escape);
		Frames (1);
		Assert.Equal ("DummyMenu", Application.loadedLevelName);
		Assert.Equal (0, Pref ("From_Menu"));
		InAppSceneManager m = InApp ();
		Assert.True (m.ContinueButton.activeSelf);
		m.onBackPresed ();
		Frames (1);
		Assert.Equal ("Shop", Application.loadedLevelName);
		InApp ().LoadLevelSelectionScene ();
		Frames (1);
		Assert.Equal ("LevelSelectionScene", Application.loadedLevelName);
	}

	[Fact]
	public void DailySpinsOnFirstAndNewDay ()
	{
		// Daily_Deals holds only the day of the month, as text.
		string today = DateTime.Now.Day.ToString ();
		Add<same_day_or_not> ("FirstDay");
		Frames (1);
		Assert.Equal (2, Pref ("daily_deals_chances"));
		Assert.Equal (today, PlayerPrefs.GetString ("Daily_Deals"));
		Add<same_day_or_not> ("SameDay");
		Frames (1);
		Assert.Equal (2, Pref ("daily_deals_chances"));
		// d % 28 + 1 never equals d for a day 1 to 31: 27 gives 28, 28 gives 1, 31 gives 4; a new
		// day adds one chance, 2 to 3, and stores today again.
		PlayerPrefs.SetString ("Daily_Deals", (DateTime.Now.Day % 28 + 1).ToString ());
		Add<same_day_or_not> ("NextDay");
		Frames (1);
		Assert.Equal (3, Pref ("daily_deals_chances"));
		Assert.Equal (today, PlayerPrefs.GetString ("Daily_Deals"));
	}

	[Fact]
	public void WheelSlotChoosesMessageAndReward ()
	{
		Wheel ();
		// keys[i] and gains[i] are the PlayerPrefs key and amount slot i must add, matching
		// Msgs[i]: slot 3 adds 500 to Score.
		string[] keys = { "BOOST_PICKUP_NUMBERS", "daily_deals_chances", "SLOW_PICKUP_NUMBERS", "Score", "REVIVE_PICKUP_NUMBERS", "BOOST_PICKUP_NUMBERS", "Score", "SLOW_PICKUP_NUMBERS" };
		int[] gains = { 1, 1, 2, 500, 1, 2, 750, 1 };
		for (int i = 0; i < 8; i++)
		{
			// Three units above slot i makes that slot the nearest one.
			wins.transform.position = wins.objs[i].transform.position + new Vector3 (0, 3, 0);
			int before = Pref (keys[i]);
			wins.find_out_daily_deal_wins ();
			Assert.Equal (Msgs[i], typer.message);
			Assert.Equal (before + gains[i], Pref (keys[i]));
		}
		// With the pointer far from every slot, the expected message falls back to slot 0's.
		wins.transform.position = new Vector3 (5000, 0, 0);
		wins.find_out_daily_deal_wins ();
		Assert.Equal (Msgs[0], typer.message);
	}

	[Fact]
	public void WheelSpinsAgainAfterThePrize ()
	{
		// A second rotate_wheel call during a spin must not spend another chance, so four become
		// three.
		PlayerPrefs.SetInt ("daily_deals_chances", 4);
		Wheel ();
		wins.objs = new GameObject[0];  // every stop wins slot 0, which adds no spin
		Frames (1);
		h.rotate_wheel ();
		h.rotate_wheel ();
		Assert.Equal (3, Pref ("daily_deals_chances"));
		Assert.True (h.shine.activeSelf);
		Settle ();
		Assert.False (rw.transparent_image.activeSelf);
		h.rotate_wheel ();
		Assert.Equal (2, Pref ("daily_deals_chances"));
		Settle ();
		// Two quick 600-unit downward swipes together cost one chance, 2 to 1, and the first is
		// expected to set a rotation near −299.
		SwipeBy (0, -600);
		Assert.InRange (rw.rotation, -300f, -298f);
		SwipeBy (0, -600);
		Assert.Equal (1, Pref ("daily_deals_chances"));
		Settle ();
		// A 2000-unit swipe is expected to set a rotation near −749 and spend the last chance.
		SwipeBy (0, -2000);
		Assert.InRange (rw.rotation, -750f, -748f);
		Assert.Equal (0, Pref ("daily_deals_chances"));
		Settle ();
		// With no chances left, a spin is expected to show no_more_daily_deals and hide the shine.
		h.rotate_wheel ();
		Assert.True (h.no_more_daily_deals.activeSelf);
		Assert.False (h.shine.activeSelf);
	}
}
