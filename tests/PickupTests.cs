using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PickupTests : GameTest
{
	static LapCountManager lcm;
	static GameObject path;
	static BoostPickupsMang boost;
	static SlowPickupsMang slow;
	static HealthPickUpAndRiviveAnim health;
	static ImageEffectsHandler effects;
	static ReviveObjectsAimController aim;
	static LowHealthBeepManager beep;
	static readonly Color Normal = Color.white, Acquired = Color.green, Faint = Color.red;

	// A straight track along Z of 300 waypoints, 10 apart, under "Waypoint Manager/Player", and its lap counter.
	static void Track ()
	{
		Make ("GameManager");
		path = Make ("Player", Make ("Waypoint Manager").transform);
		for (int i = 0; i < 300; i++) Make ("Waypoint " + i, path.transform).transform.position = new Vector3 (0, 0, 10 * i);
		lcm = Add<LapCountManager> ("Lap Counter");
	}

	// A placer wired as in a scene: every lap point 50, arrays empty, each prefab tagged id + field name.
	static T Placer<T> (string id) where T : Component
	{
		T m = Add<T> (id);
		foreach (FieldInfo f in typeof (T).GetFields ())
			if (f.FieldType == typeof (int) && f.Name.StartsWith ("Lap")) f.SetValue (m, 50);
			else if (f.FieldType == typeof (int[])) f.SetValue (m, new int[0]);
			else if (f.FieldType == typeof (LapCountManager)) f.SetValue (m, lcm);
			else if (f.Name == "PathParent") f.SetValue (m, path);
			else if (f.FieldType == typeof (GameObject))
			{
				GameObject p = Make (id + f.Name);
				p.tag = p.name;
				f.SetValue (m, Engine.Prefab (p));
			}
		return m;
	}

	static GameObject[] Placed (string tag) { return GameObject.FindGameObjectsWithTag (tag); }

	static int[] Counts (params string[] tags) { return tags.Select (t => Placed (t).Length).ToArray (); }

	// How many lie at negative X, on the path, at positive X.
	static int[] Lanes (string tag)
	{
		float[] x = Placed (tag).Select (p => p.transform.position.x).ToArray ();
		return new[] { x.Count (v => v < 0), x.Count (v => v == 0), x.Count (v => v > 0) };
	}

	static int Alpha (Image image) { return (int)Math.Round (image.color.a * 255); }

	static void Hud ()
	{
		boost = Add<BoostPickupsMang> ("Boost");
		boost.MyText = Add<Text> ("Boost Count");
		boost.BoostImage = Add<Image> ("Boost Icon");
		boost.BoostInappButton = Make ("Boost Button");
		slow = Add<SlowPickupsMang> ("Slow");
		slow.MyText = Add<Text> ("Slow Count");
		slow.SlowImage = Add<Image> ("Slow Icon");
		slow.SlowMotionInappButton = Make ("Slow Button");
		health = Add<HealthPickUpAndRiviveAnim> ("Health");
		health.MyImage = Add<Image> ("Health Icon");
		boost.NormalColor = slow.NormalColor = health.NormalColor = Normal;
		boost.AcquiredColor = slow.AcquiredColor = Acquired;
		boost.FaintColor = slow.FaintColor = health.FaintColor = Faint;
		effects = Add<ImageEffectsHandler> ("Image Effects");
		effects.SlowEffect = Make ("Slow Effect");
		effects.BlurrEffect = Make ("Blur Effect");
		Add<ShowReviveNumbers> ("Revives").MyText = Add<Text> ("Revive Count");
		aim = Hidden ("Revive Panel").AddComponent<ReviveObjectsAimController> ();
		aim.DiamondAnimation = Add<Animator> ("Diamond");
		aim.BuyButtonAnimation = Add<Animator> ("Buy Button");
		beep = Add<LowHealthBeepManager> ("Low Health Beep");
		beep.MyAudio = Add<AudioSource> ("Beep");
		beep.MinVolume = 0.1f;
		beep.MaxVolume = 0.8f;
	}

	[Fact]
	public void PickupsPlacedPerLap ()
	{
		Track ();
		PlayerPrefs.SetInt ("CARS_PATTERN", 1);
		PlayerPrefs.SetInt ("CAN_SHOW_ADS", 1);
		Placer<PickUpsManager> ("A");
		Placer<PickUpsManager2> ("B");
		Placer<PickUpsManagerL2> ("C");
		PickUpsManagerL3 mines = Placer<PickUpsManagerL3> ("D");
		mines.minesLocation = new int[3];
		mines.minDis = mines.maxDis = 100;
		Placer<CashPickUpManager> ("E");
		Placer<CashPickUpManager0> ("F");
		Placer<CashPickUpManagerL3> ("G");
		PickUpManager points = Placer<PickUpManager> ("H");
		points.StarPoints = new[] { 3, 4 };
		points.RevivePoints = new[] { 9 };
		Placer<ChkPointsStarsPickUp> ("I").StarsPoint = new[] { 10, 20, 30 };
		Frames (1);

		Assert.Equal (new[] { 4, 1 }, Counts ("AFuelPackk", "AHealthPackk"));
		Assert.Equal (new[] { 2, 2 }, Counts ("BFuelPackk", "BHealthPackk"));
		Assert.Equal (new[] { 5, 1 }, Counts ("CFuelPackk", "CHealthPackk"));
		Assert.Equal (new[] { 8, 2, 2 }, Counts ("DFuelPackk", "DHealthPackk", "DLandMine"));
		Assert.Equal (new[] { 24, 0, 0, 0 }, Counts ("ECashPack", "EBoostPack", "ESlowMotionPack", "ERevivePack"));
		Assert.Equal (new[] { 21, 0, 0, 0 }, Counts ("FCashPack", "FBoostPack", "FSlowMotionPack", "FRevivePack"));
		Assert.Equal (new[] { 11, 0, 1, 0 }, Counts ("GCashPack", "GBoostPack", "GSlowMotionPack", "GRevivePack"));
		Assert.Equal (new[] { 2, 0, 1 }, Counts ("HStars", "HCash", "HRevive"));
		Assert.Equal (3, Counts ("IStars")[0]);

		lcm.CurrentLap = 2;
		Frames (1);
		Assert.Equal (new[] { 12, 2 }, Counts ("AFuelPackk", "AHealthPackk"));
		Assert.Equal (new[] { 4, 4 }, Counts ("BFuelPackk", "BHealthPackk"));
		Assert.Equal (new[] { 13, 3 }, Counts ("CFuelPackk", "CHealthPackk"));
		Assert.Equal (new[] { 19, 5, 2 }, Counts ("DFuelPackk", "DHealthPackk", "DLandMine"));
		Assert.Equal (new[] { 43, 0, 0, 0 }, Counts ("ECashPack", "EBoostPack", "ESlowMotionPack", "ERevivePack"));
		Assert.Equal (new[] { 40, 0, 1, 1 }, Counts ("FCashPack", "FBoostPack", "FSlowMotionPack", "FRevivePack"));
		Assert.Equal (new[] { 25, 1, 1, 0 }, Counts ("GCashPack", "GBoostPack", "GSlowMotionPack", "GRevivePack"));
		Assert.Equal (new[] { 2, 1, 3 }, Counts ("HStars", "HRevive", "IStars"));
	}

	[Fact]
	public void LapPlacementOncePerLap ()
	{
		Track ();
		PlayerPrefs.SetInt ("CARS_PATTERN", 2);
		Placer<CashPickUpManager> ("E");
		Placer<PickUpsManager> ("A");
		// Cash, boost, revive of CashPickUpManager (laps 1..6); fuel, health of PickUpsManager (laps 1..4).
		var steps = new (int lap, int[] counts)[] {
			(1, new[] { 24, 0, 0, 4, 1 }),
			(3, new[] { 39, 1, 0, 12, 3 }),	// lap 2 skipped: lap 3's set, with its boost
			(1, new[] { 39, 1, 0, 12, 3 }),	// a lap reached again places nothing
			(4, new[] { 49, 1, 1, 16, 5 }),	// the revive comes on lap 4
			(5, new[] { 59, 1, 1, 16, 5 }),
			(7, new[] { 59, 1, 1, 16, 5 }),
		};
		foreach (var s in steps)
		{
			lcm.CurrentLap = s.lap;
			Frames (3);
			Assert.Equal (s.counts, Counts ("ECashPack", "EBoostPack", "ERevivePack", "AFuelPackk", "AHealthPackk"));
		}
	}

	[Fact]
	public void CarsPatternChoosesLaneSide ()
	{
		Track ();
		foreach (int pattern in new[] { 3, 4, 0 })
		{
			PlayerPrefs.SetInt ("CARS_PATTERN", pattern);
			Placer<CashPickUpManager> ("E" + pattern);
			Placer<CashPickUpManager0> ("F" + pattern);
			Frames (1);
		}
		// Lap 1: fifteen on the path; odd patterns put the run of six at +X and three at -X, even ones the reverse.
		Assert.Equal (new[] { 3, 15, 6 }, Lanes ("E3CashPack"));
		Assert.Equal (new[] { 6, 15, 3 }, Lanes ("E4CashPack"));
		Assert.Equal (new[] { 0, 15, 0 }, Lanes ("E0CashPack"));
		// CashPickUpManager0: the three more at +X come only with an even pattern.
		Assert.Equal (new[] { 0, 15, 6 }, Lanes ("F3CashPack"));
		Assert.Equal (new[] { 6, 15, 3 }, Lanes ("F4CashPack"));
		Assert.Equal (new[] { 0, 15, 0 }, Lanes ("F0CashPack"));
	}

	[Fact]
	public void PickupPositions ()
	{
		Track ();
		PlayerPrefs.SetInt ("CAN_SHOW_ADS", 1);
		Placer<PickUpsManager2> ("B");
		PickUpsManagerL3 mines = Placer<PickUpsManagerL3> ("D");
		mines.minesLocation = new[] { 7, 7, 7 };
		mines.minDis = mines.maxDis = 100;
		Placer<PickUpManager> ("H").CashPoints = Enumerable.Repeat (2, 40).ToArray ();
		Placer<CashPickUpManager> ("E");
		Placer<CashPickUpManager0> ("F");
		Frames (1);

		// Lap points count from 1: point 50 is child 49, at z 490, on the path.
		Assert.All (Placed ("BFuelPackk").Concat (Placed ("BHealthPackk")), p => Assert.Equal (new Vector3 (0, 0, 490), p.transform.position));
		// Mines: gaps add up to child indices 100, 200; past 269 the rest is left as it was.
		Assert.Equal (new[] { 100, 200, 7 }, mines.minesLocation);
		Assert.Equal (new[] { 1000f, 2000f }, Placed ("DLandMine").Select (m => m.transform.position.z).OrderBy (z => z));
		Assert.All (Placed ("DLandMine"), m => Assert.Contains (m.transform.position.x, new[] { -14.5f, 0, 14.5f }));
		// Fixed points are child indices, shifted sideways by a whole number from -14 to 15.
		float[] x = Placed ("HCash").Select (p => p.transform.position.x).ToArray ();
		Assert.All (Placed ("HCash"), p => Assert.Equal (20f, p.transform.position.z));
		Assert.All (x, v => Assert.True (v >= -14 && v <= 15 && v == Math.Floor (v)));
		Assert.True (x.Distinct ().Count () > 1);

		lcm.CurrentLap = 2;
		Frames (1);
		// CashPickUpManager0's revive: point 4, five ahead on the path.
		Assert.Equal (new Vector3 (0, 0, 35), Placed ("FRevivePack").Single ().transform.position);
		lcm.CurrentLap = 3;
		Frames (1);
		// PickUpsManager2, lap 3: fuel one each side 14 off the path, both health packs at +X.
		Assert.Equal (new[] { 1, 4, 1 }, Lanes ("BFuelPackk"));
		Assert.Equal (new[] { 0, 4, 2 }, Lanes ("BHealthPackk"));
		Assert.All (Placed ("BHealthPackk").Where (p => p.transform.position.x != 0), p => Assert.Equal (14f, p.transform.position.x));
		lcm.CurrentLap = 4;
		Frames (1);
		// CashPickUpManager's revive: point 4, in the right lane (-X).
		Assert.Equal (new Vector3 (-14.5f, 0, 30), Placed ("ERevivePack").Single ().transform.position);
	}

	[Fact]
	public void PickupHud ()
	{
		PlayerPrefs.SetInt ("BOOST_PICKUP_NUMBERS", 2);
		PlayerPrefs.SetInt ("SLOW_PICKUP_NUMBERS", 1);
		PlayerPrefs.SetInt ("REVIVE_PICKUP_NUMBERS", 3);
		PlayerPrefs.SetInt ("SLOW_EFFECT", 1);
		PlayerPrefs.SetInt ("LOW_HEALTH", 1);
		Hud ();
		Frames (1);
		aim.gameObject.SetActive (true);

		Assert.Equal ("2", boost.MyText.text);
		Assert.Equal (Normal, boost.BoostImage.color);
		Assert.False (boost.BoostInappButton.activeSelf);
		Assert.Equal ("1", slow.MyText.text);
		Assert.Equal (Acquired, slow.SlowImage.color);
		Assert.False (slow.SlowMotionInappButton.activeSelf);
		Assert.True (effects.SlowEffect.activeSelf);
		Assert.False (effects.BlurrEffect.activeSelf);
		Assert.Equal ("3", GameObject.Find ("Revive Count").GetComponent<Text> ().text);
		Assert.True (aim.DiamondAnimation.enabled);
		Assert.False (aim.BuyButtonAnimation.enabled);
		Assert.Equal (0, PlayerPrefs.GetInt ("LOW_HEALTH", -1));
		Assert.Equal (Normal, health.MyImage.color);
		Assert.Equal (0.8f, beep.MyAudio.volume);
	}

	[Fact]
	public void BoostAndSlowColourAndBlink ()
	{
		Hud ();
		PlayerPrefs.SetInt ("BOOST_PICKUP_NUMBERS", 1);
		PlayerPrefs.SetInt ("SLOW_PICKUP_NUMBERS", 1);
		// With pickups left the effect flag picks the colour; any other value leaves it, and turns the effect off.
		foreach (var (flag, colour) in new[] { (1, Acquired), (2, Acquired), (0, Normal) })
		{
			PlayerPrefs.SetInt ("MOTION_BLUR", flag);
			PlayerPrefs.SetInt ("SLOW_EFFECT", flag);
			Frames (1);
			Assert.Equal (colour, boost.BoostImage.color);
			Assert.Equal (colour, slow.SlowImage.color);
			Assert.Equal (flag == 1, effects.BlurrEffect.activeSelf);
			Assert.Equal (flag == 1, effects.SlowEffect.activeSelf);
		}

		// None left: the in-app buttons show and the faint icons blink between 46 and 201 of 255, 5 a frame.
		PlayerPrefs.SetInt ("BOOST_PICKUP_NUMBERS", 0);
		PlayerPrefs.SetInt ("SLOW_PICKUP_NUMBERS", 0);
		var seen = new List<int> ();
		for (int i = 0; i < 80; i++)
		{
			Frames (1);
			Assert.Equal (Alpha (boost.BoostImage), Alpha (slow.SlowImage));
			seen.Add (Alpha (boost.BoostImage));
		}
		Assert.Equal (new[] { 196, 191 }, seen.Take (2));
		Assert.Equal (46, seen.Min ());
		Assert.Equal (201, seen.Max ());
		Assert.Equal (Faint.r, boost.BoostImage.color.r);
		Assert.Equal ("0", slow.MyText.text);
		Assert.True (boost.BoostInappButton.activeSelf);
		Assert.True (slow.SlowMotionInappButton.activeSelf);

		PlayerPrefs.SetInt ("BOOST_PICKUP_NUMBERS", 1);
		Frames (1);
		Assert.False (boost.BoostInappButton.activeSelf);
		Assert.True (slow.SlowMotionInappButton.activeSelf);
	}

	[Fact]
	public void HealthReviveAndBeepStates ()
	{
		Hud ();
		Frames (1);
		// Low health: a slow pulse, 10 a frame.
		PlayerPrefs.SetInt ("LOW_HEALTH", 1);
		Frames (2);
		Assert.Equal (181, Alpha (health.MyImage));
		// Revived too: revive wins, 30 down and 60 up, dipping below the minimum of 50.
		PlayerPrefs.SetInt ("REVIVED", 1);
		var seen = new List<int> ();
		for (int i = 0; i < 9; i++) { Frames (1); seen.Add (Alpha (health.MyImage)); }
		Assert.Equal (new[] { 151, 121, 91, 61, 31, 91, 151, 211, 181 }, seen);
		PlayerPrefs.SetInt ("REVIVED", 0);
		PlayerPrefs.SetInt ("LOW_HEALTH", 0);
		Frames (1);
		Assert.Equal (Normal, health.MyImage.color);

		// No revives when the panel opens: the buy button animates instead of the diamond.
		aim.gameObject.SetActive (true);
		Assert.False (aim.DiamondAnimation.enabled);
		Assert.True (aim.BuyButtonAnimation.enabled);

		// The beep drops to its minimum while paused by the flag or by time.
		PlayerPrefs.SetInt ("IS_PAUSED", 1);
		Frames (1);
		Assert.Equal (0.1f, beep.MyAudio.volume);
		PlayerPrefs.SetInt ("IS_PAUSED", 0);
		Time.timeScale = 0;
		Frames (1);
		Assert.Equal (0.1f, beep.MyAudio.volume);
		Time.timeScale = 1;
		Frames (1);
		Assert.Equal (0.8f, beep.MyAudio.volume);
	}
}
