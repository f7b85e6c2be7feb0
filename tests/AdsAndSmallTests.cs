/*
 * Checks the ad scripts and a set of small timed, effect and readout scripts by building a few
 * objects, running frames or seconds, and reading PlayerPrefs, object states and the console log.
 * The constructor sends Console.Out into a StringWriter and resets statics that outlive a test,
 * and Dispose restores the console. Seen hands back what was logged since its last call and
 * empties the log, so each check sees only the output of the frames just run. Count counts a
 * phrase in that text.
 */
using System;
using System.IO;
using DigitalRuby.PyroParticles;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// xUnit builds a new instance for every test and disposes it afterwards, so the constructor and
/// Dispose bracket each test.
/// </summary>
public class AdsAndSmallTests : GameTest, IDisposable
{
	// The ad stand-ins and a few readouts only log what they show: the tests read that log.
	readonly TextWriter console = Console.Out;
	/// <summary>
	/// Seen empties this writer rather than replacing it, so Console keeps writing to the same
	/// object for the whole test.
	/// </summary>
	readonly StringWriter log = new StringWriter ();

	public AdsAndSmallTests ()
	{
		Console.SetOut (log);
		// These fields are static and so survive from one test to the next; each is put back to
		// the same start value here.
		adInitialize.initializeOnce = true;
		EnableOnTimeScale1.ClickNumber = 1;
		// Cleared so TextAndReadouts reads only labels drawn during its own frames.
		GUI.LastLabel = null;
	}

	public void Dispose () { Console.SetOut (console); }

	string Seen ()
	{
		string s = log.ToString ();
		// Clearing the builder makes the next call return only later output.
		log.GetStringBuilder ().Clear ();
		return s;
	}

	/// <summary>
	/// Split leaves one more piece than there are matches: "a x b x" split on "x" gives three
	/// pieces, so the count is 2.
	/// </summary>
	static int Count (string s, string what) { return s.Split (what).Length - 1; }

	// The first scene's ad objects, ids left empty as in the inspector; every network has loaded.
	static adInitialize Ads ()
	{
		Add<AdsManager> ("AdsManager");
		adInitialize init = Add<adInitialize> ("AdInit");
		Frames (2);
		return init;
	}

	static HezapIncentivizedAD VideoAd ()
	{
		HezapIncentivizedAD hz = Add<HezapIncentivizedAD> ("VideoAd");
		// The notice starts hidden so a test can see it come on; CloseInApp starts active so a
		// test can see it turned off.
		hz.VideoNotAvail = Hidden ("VideoNotAvail");
		hz.CloseInApp = Make ("CloseInApp");
		hz.self = hz.gameObject;
		return hz;
	}

	[Fact]
	public void AdSetupAndInterstitials ()
	{
		// Set to zero first so the check below shows that ad setup puts the time scale back to 1.
		Time.timeScale = 0;
		adInitialize init = Ads ();
		Assert.Equal (1f, Time.timeScale);
		string s = Seen ();
		Assert.Contains ("(SmartBanner, Top) hidden", s);
		Assert.Contains ("(MediumRectangle, Bottom) hidden", s);

		// A second adInitialize meets the statics as the first one left them and sets no network
		// up again: the log of these two frames holds no game-id line.
		Add<adInitialize> ("AdInit2");
		Add<staringADS> ("Starting");
		GameObject native = Add<HideLargeNative> ("Native").gameObject;
		Add<LoadingSceneADS> ("Loading");
		Add<StartAppBackPlugin> ("Back");
		Frames (2);
		s = Seen ();
		Assert.Equal (0, Count (s, "initialized with game id"));
		Assert.Contains ("(SmartBanner, Top) shown", s);
		init.showAdvancedNative ();
		Assert.Contains ("(MediumRectangle, Bottom) shown", Seen ());
		// Switching off the object that holds HideLargeNative hides the medium rectangle again.
		native.SetActive (false);
		Assert.Contains ("(MediumRectangle, Bottom) hidden", Seen ());

		// Just over a second on, exactly one AdMob interstitial has been shown.
		Seconds (1.1f);
		Assert.Equal (1, Count (Seen (), "AdMob: shows interstitial"));
		// Asked again before the next one has loaded: shown as soon as it loads, unless cancelled.
		init.showAdmobInterstitial ();
		init.showAdmobInterstitial ();
		Frames (2);
		Assert.Equal (2, Count (Seen (), "AdMob: shows interstitial"));
		init.showAdmobInterstitial ();
		init.showAdmobInterstitial ();
		// The cancel comes before the frames run, so of these two requests only one is shown,
		// against two above.
		init.hideInterstitial ();
		Frames (2);
		Assert.Equal (1, Count (Seen (), "AdMob: shows interstitial"));

		// The first Escape shows a StartApp ad and leaves the game running; only the second asks
		// to quit.
		Engine.Press (KeyCode.Escape);
		Frames (2);
		Assert.Contains ("StartApp: shows", Seen ());
		Assert.False (Engine.QuitRequested);
		Engine.Press (KeyCode.Escape);
		Frames (2);
		Assert.True (Engine.QuitRequested);
	}

	[Fact]
	public void RewardedVideos ()
	{
		Ads ();
		PlayerPrefs.SetString ("vid", "cash");
		PlayerPrefs.SetInt ("TOTAL_CASH", 2500);
		// With vid set to cash, the rewarded ad run in these two frames pays 1000, so 2500 becomes
		// 3500.
		Add<rewardedAd> ("Rewarded");
		Frames (2);
		Assert.Equal (3500, PlayerPrefs.GetInt ("TOTAL_CASH"));

		HezapIncentivizedAD hz = VideoAd ();
		Frames (2);
		hz.ShowMediationIncentivisedVideoAd ("cash");
		Frames (2);
		Assert.True (hz.gameObject.activeSelf);
		// After this second call TOTAL_CASH has gone from 3500 to 5500, and the ad has switched
		// its own object off.
		hz.ShowMediationIncentivisedVideoAd ("cash");
		Frames (2);
		Assert.Equal (5500, PlayerPrefs.GetInt ("TOTAL_CASH"));
		Assert.False (hz.gameObject.activeSelf);

		videoAdControll revive = Add<videoAdControll> ("Revive");
		revive.videoNotAvailable = Hidden ("ReviveNotAvail");
		revive.reviveDialog = Make ("ReviveDialog");
		revive.img = Add<Image> ("ReviveFill");
		// Set low so the check below shows the revive reward filling it back to 1.
		revive.img.fillAmount = 0.2f;
		Frames (1);
		revive.showVideo ();
		Frames (1);
		Assert.Equal (1, PlayerPrefs.GetInt ("REVIVE_PICKUP_NUMBERS"));
		Assert.False (revive.reviveDialog.activeSelf);
		Assert.False (revive.videoNotAvailable.activeSelf);
		Assert.Equal (1f, revive.img.fillAmount);
	}

	[Fact]
	public void RewardedFallbackOrder ()
	{
		HezapIncentivizedAD hz = null;
		// Each LoadScene of Shop runs this builder, so hz always names the video ad object of the
		// latest Shop load.
		Engine.Scenes["Shop"] = () => hz = VideoAd ();
		Add<AdsManager> ("AdsManager");
		Frames (1);
		AdsManager ads = AdsManager.Instance;
		ads.RequestRewardBasedVideo ("");
		Frames (1);
		// Nothing ready: outside the Shop only logged, in the Shop the notice.
		ads.rewardedUnityAdmob ();
		Assert.Contains ("video not available", Seen ());
		Engine.LoadScene ("Shop");
		ads.rewardedUnityAdmob ();
		Assert.True (hz.VideoNotAvail.activeSelf);
		hz.VideoNotAvail.SetActive (false);
		// Asked straight after loading, before any frame has run, Heyzap has nothing ready either,
		// so the notice comes back.
		hz.ShowMediationIncentivisedVideoAd ("CarUnlock");
		Assert.True (hz.VideoNotAvail.activeSelf);

		// Heyzap, then AdMob, when Unity Ads is not set up.
		Frames (2);
		// After two frames Heyzap can serve: the notice stays off, and a frame later
		// IS_CAR2_LOCKED is 1.
		hz.ShowMediationIncentivisedVideoAd ("CarUnlock");
		Assert.False (hz.VideoNotAvail.activeSelf);
		Frames (1);
		Assert.Equal (1, PlayerPrefs.GetInt ("IS_CAR2_LOCKED"));
		ads.RequestRewardBasedVideo ("rv");
		Frames (1);
		PlayerPrefs.SetString ("vid", "GetRevive");
		// With AdMob now requested under id rv, the GetRevive reward adds one revive pickup and
		// turns CloseInApp off, and the log names AdMob.
		ads.rewardedUnityAdmob ();
		Frames (2);
		Assert.Equal (1, PlayerPrefs.GetInt ("REVIVE_PICKUP_NUMBERS"));
		Assert.False (hz.CloseInApp.activeSelf);
		Assert.Contains ("AdMob: shows rewarded video rv", Seen ());

		// Unity Ads first while AdMob and Heyzap are ready too.
		ads.InitUnityadd ("u");
		Engine.LoadScene ("Shop");
		Frames (2);
		ads.rewardedUnityAdmob ();
		Frames (1);
		hz.ShowMediationIncentivisedVideoAd ("cash");
		Frames (1);
		// Cleared so the check below proves this third Unity Ads view set it again.
		PlayerPrefs.SetInt ("IS_CAR2_LOCKED", 0);
		hz.ShowMediationIncentivisedVideoAd ("CarUnlock");
		Frames (1);
		Assert.Equal (1, PlayerPrefs.GetInt ("IS_CAR2_LOCKED"));
		string s = Seen ();
		Assert.Equal (3, Count (s, "Unity Ads: shows a video in zone rewardedVideoZone"));
		Assert.DoesNotContain ("AdMob: shows", s);
		Assert.DoesNotContain ("Heyzap: shows", s);
		// REVIVE_PICKUP_NUMBERS goes from 1 to 2 through the GetRevive view, and the cash view
		// pays 1000 into a total that started empty.
		Assert.Equal (2, PlayerPrefs.GetInt ("REVIVE_PICKUP_NUMBERS"));
		Assert.Equal (1000, PlayerPrefs.GetInt ("TOTAL_CASH"));
	}

	[Fact]
	public void RewardChosenByVid ()
	{
		Ads ();
		HezapIncentivizedAD hz = VideoAd ();
		PlayerPrefs.SetInt ("TOTAL_CASH", 2500);
		PlayerPrefs.SetInt ("REVIVE_PICKUP_NUMBERS", 2);
		string[] vids = { "cash", "CarUnlock", "GetRevive", "other", "cash" };
		for (int i = 0; i < vids.Length; i++)
		{
			PlayerPrefs.SetString ("vid", vids[i]);
			// Only the fifth view, the second cash one, is skipped. So cash is paid once (2500 +
			// 1000 = 3500), the single GetRevive takes revive pickups from 2 to 3, and other
			// changes none of the values checked.
			Advertisement.NextViewerSkips = i == 4;
			AdsManager.Instance.rewardedUnityAdmob ();
			Frames (1);
		}
		Assert.Equal (3500, PlayerPrefs.GetInt ("TOTAL_CASH"));
		Assert.Equal (1, PlayerPrefs.GetInt ("IS_CAR2_LOCKED"));
		Assert.Equal (3, PlayerPrefs.GetInt ("REVIVE_PICKUP_NUMBERS"));
		Assert.False (hz.CloseInApp.activeSelf);
	}

	[Fact]
	public void AdsDisplllFlags ()
	{
		Add<AdsManager> ("AdsManager");
		Add<AdsDisplll> ("AdsDisplay");
		Frames (1);
		AdsManager ads = AdsManager.Instance;
		ads.initAdmobBanner ("b");
		ads.initAdmobInterstitial ("i");
		ads.InitHeyzap ("h");
		Frames (1);
		// Throws away the set-up messages so the checks below see only what the flags cause.
		Seen ();

		// The pause screen's request is served at once, the level-end ones only while paused.
		PlayerPrefs.SetInt ("SHOW_BOTH_ADS", 1);
		PlayerPrefs.SetInt ("levelComAds", 1);
		Frames (1);
		string s = Seen ();
		Assert.Contains ("Heyzap: shows an interstitial", s);
		Assert.Contains ("(MediumRectangle, Bottom) shown", s);
		Assert.Equal (0, PlayerPrefs.GetInt ("SHOW_BOTH_ADS"));
		// levelComAds waits: it is still 1 until IS_PAUSED is set on the next lines.
		Assert.Equal (1, PlayerPrefs.GetInt ("levelComAds"));
		PlayerPrefs.SetInt ("IS_PAUSED", 1);
		Frames (1);
		Assert.Contains ("AdMob: shows interstitial", Seen ());
		Assert.Equal (0, PlayerPrefs.GetInt ("levelComAds"));
		// IS_PAUSED is still 1, so the fail request is served on the next frame, by Heyzap.
		PlayerPrefs.SetInt ("levelFailAds", 1);
		Frames (1);
		Assert.Contains ("Heyzap: shows an interstitial", Seen ());

		// With Unity Ads ready both level ends take it; both and pause take Heyzap, else Unity Ads.
		ads.InitUnityadd ("u");
		PlayerPrefs.SetInt ("levelComAds", 1);
		Frames (2);
		PlayerPrefs.SetInt ("levelFailAds", 1);
		Frames (2);
		s = Seen ();
		Assert.Equal (2, Count (s, "Unity Ads: shows a video"));
		Assert.DoesNotContain ("interstitial", s);
		PlayerPrefs.SetInt ("SHOW_BOTH_ADS", 1);
		PlayerPrefs.SetInt ("SHOW_PAUSE_ADS", 1);
		Frames (1);
		s = Seen ();
		// IndexOf gives -1 for a missing line, so a range from 0 to the Unity line's index proves
		// the Heyzap line is there and comes first.
		Assert.InRange (s.IndexOf ("Heyzap: shows an interstitial"), 0, s.IndexOf ("Unity Ads: shows a video"));
		// The sum is zero only if both flags were cleared once served.
		Assert.Equal (0, PlayerPrefs.GetInt ("SHOW_PAUSE_ADS") + PlayerPrefs.GetInt ("levelFailAds"));
	}

	[Fact]
	public void TimedShowAndHide ()
	{
		GameObject banner = Hidden ("FinishBanner");
		GameObject a = Make ("A", typeof (DisableMeAfterTime), typeof (ActiveAnother));
		a.GetComponent<DisableMeAfterTime> ().DisableTime = 1;
		a.GetComponent<ActiveAnother> ().FinishBanner = banner;
		DisableMeAfterTime2 b = Add<DisableMeAfterTime2> ("B");
		b.DisableTime = 1;
		DeactivateMeAfter c = Add<DeactivateMeAfter> ("C");
		c.DeactivationTime = 1;
		SetFalseMe d = Add<SetFalseMe> ("D");
		d.timer = 1;
		DeadTime dead = Add<DeadTime> ("Dead");
		dead.LifeTime = 1;
		GameObject[] timed = { a, b.gameObject, c.gameObject, d.gameObject };
		// Each timer is set to one second. At 0.9 s all are still on; at 1.1 s all have acted and
		// FinishBanner is on.
		Seconds (0.9f);
		Assert.All (timed, g => Assert.True (g.activeSelf));
		Assert.True (dead);
		Assert.False (banner.activeSelf);
		Seconds (0.2f);
		Assert.All (timed, g => Assert.False (g.activeSelf));
		// dead reads false through the Object bool conversion once DeadTime has destroyed it.
		Assert.False (dead);
		Assert.True (banner.activeSelf);
		foreach (GameObject g in timed) g.SetActive (true);
		// Switched back on, B, C and D go off again a second later, but A stays on.
		Seconds (1.1f);
		Assert.True (a.activeSelf);
		Assert.All (new[] { b.gameObject, c.gameObject, d.gameObject }, g => Assert.False (g.activeSelf));

		EnableOnTimeScale1 rods = Add<EnableOnTimeScale1> ("Rods");
		rods.Rod1 = Hidden ("Rod1");
		rods.Rod2 = Hidden ("Rod2");
		// ClickNumber starts at 1 from the constructor. The loop shows that the first five clicks
		// turn Rod1 on and the sixth does not.
		for (int i = 0; i < 6; i++)
		{
			rods.Rod1.SetActive (false);
			rods.OnAdClicked ();
			Assert.Equal (i < 5, rods.Rod1.activeSelf);
		}
		AnimationPlayer buttons = Add<AnimationPlayer> ("Buttons");
		Clips (buttons.gameObject, "RightButton", "LeftButton");
		buttons.buttonAnim ();
		Assert.Equal ("LeftButton", buttons.GetComponent<Animation> ().Current);

		SpriteRenderer flash = Make ("Flash", typeof (SpriteRenderer), typeof (CamFlashBlinker)).GetComponent<SpriteRenderer> ();
		flash.enabled = false;
		EffectActivator fx = Add<EffectActivator> ("FxControl");
		fx.Effect = Make ("Effect");
		ButonEffectPlayer glow = Add<ButonEffectPlayer> ("GlowButton");
		glow.animName = "Glow";
		glow.EffectOuccrenceTime = 0.9f;
		Clips (glow.gameObject, "Glow");
		PlayJerkAnim jerk = Add<PlayJerkAnim> ("Jerk");
		jerk.animationName = "Jerk";
		jerk.animPlayTime = 0.5f;
		Clips (jerk.gameObject, "Jerk");
		Add<PlayClildJerkAnim> ("JerkChild").PJA = jerk;
		Light light = Make ("Light", typeof (Light), typeof (FlashLight)).GetComponent<Light> ();
		light.intensity = 4;
		ImageFill fill = Add<ImageFill> ("Cooldown");
		fill.cooldown = Add<Image> ("CooldownImage");
		fill.coolingDown = true;
		fill.waitTime = 2;
		// Frames are 1/30 s apart, as the 33.3 ms readout in TextAndReadouts shows, so the checks
		// fall at 5, 10 and 30 frames, about 0.17 s, 0.33 s and 1 s.
		Frames (5);
		Assert.True (flash.enabled);
		Assert.False (fx.Effect.activeSelf);
		Assert.Null (glow.GetComponent<Animation> ().Current);
		Frames (5);
		Assert.False (flash.enabled);
		Frames (20);
		Assert.True (fx.Effect.activeSelf);
		Assert.Equal ("Glow", glow.GetComponent<Animation> ().Current);
		Assert.Equal ("Jerk", jerk.GetComponent<Animation> ().Current);
		// Over that second the light's intensity has come down from 4 to 2.
		Assert.Equal (2f, light.intensity, 3);
		// One second is half the two-second waitTime, hence 0.5.
		Assert.Equal (0.5f, fill.cooldown.fillAmount, 3);
		Seconds (2.1f);
		Assert.False (fx.Effect.activeSelf);
	}

	[Fact]
	public void EffectsOnStart ()
	{
		Explosion blast = Add<Explosion> ("Explosion");
		blast.Force = 10;
		blast.Radius = 5;
		blast.Sounds = new AudioClip[0];
		GameObject near = Make ("Near", typeof (BoxCollider), typeof (Rigidbody));
		near.transform.position = new Vector3 (2, 0, 0);
		GameObject far = Make ("Far", typeof (BoxCollider), typeof (Rigidbody));
		far.transform.position = new Vector3 (20, 0, 0);

		GameObject debris = Make ("Debris", typeof (Rigidbody));
		debris.tag = "Debris";
		ExplosionObject scatter = Add<ExplosionObject> ("Scatter");
		scatter.transform.position = new Vector3 (100, 0, 0);
		// The debris object becomes a prefab, so the tag search below finds only the three copies
		// Scatter makes and not the template.
		scatter.Prefab = Engine.Prefab (debris);
		scatter.Num = 3;
		scatter.Force = new Vector3 (5, 5, 5);
		scatter.Sounds = new AudioClip[0];

		ColorSelector colour = Add<ColorSelector> ("ColorSelector");
		colour.MyCar = Make ("Car", typeof (MeshRenderer));
		colour.Color1 = new Material ();
		LerpFunc lerp = Add<LerpFunc> ("Lerp");
		Translate spin = Add<Translate> ("Spin");
		spin.RotationSpeedY = 90;
		spin.TranslationSpeedX = 1;

		GameObject fire = Make ("Fireball", typeof (BoxCollider), typeof (FireCollisionForwardScript), typeof (FireProjectileScript));
		fire.transform.position = new Vector3 (0, 50, 0);
		Vector3 hit = Vector3.zero;
		int hits = 0;
		fire.GetComponent<FireProjectileScript> ().CollisionDelegate = (script, pos) => { hit = pos; hits++; };
		// Both boxes are one unit wide and their centres are 0.5 apart, so they overlap on the
		// first frame. The Physics stub puts the contact point midway between the centres, (50 +
		// 50.5) / 2 = 50.25, which the delegate receives once.
		Make ("Wall", typeof (BoxCollider)).transform.position = new Vector3 (0, 50.5f, 0);
		Frames (1);

		Rigidbody pushed = near.GetComponent<Rigidbody> ();
		Assert.Single (pushed.forces);
		// Near is 2 from the explosion at the origin, inside radius 5, so it gets one push away
		// from it and upward. Far, 20 away, gets none.
		Assert.True (pushed.forces[0].x > 0 && pushed.forces[0].y >= 3);
		Assert.Empty (far.GetComponent<Rigidbody> ().forces);
		GameObject[] bits = GameObject.FindGameObjectsWithTag ("Debris");
		Assert.Equal (3, bits.Length);
		Assert.All (bits, g => {
			Assert.Equal (20f, g.transform.localScale.x);
			// Each copy lands within 2.5 of Scatter at x = 100, far from the explosion, and has
			// received exactly one force.
			Assert.InRange (Vector3.Distance (g.transform.position, scatter.transform.position), 0f, 2.5f);
			Assert.Single (g.GetComponent<Rigidbody> ().forces);
		});
		Assert.Same (colour.Color1, colour.MyCar.GetComponent<MeshRenderer> ().material);
		Assert.Equal (1 / 30f, lerp.transform.position.y, 4);
		Assert.Equal (1, hits);
		Assert.Equal (50.25f, hit.y, 3);

		Seconds (2.1f);
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Debris"));
		Assert.Equal (Vector3.zero, spin.transform.position);
		Assert.Equal (Vector3.zero, spin.transform.eulerAngles);
	}

	[Fact]
	public void TextAndReadouts ()
	{
		setTextMeshSas sas = Add<setTextMeshSas> ("Label");
		sas.textMesh = Make ("LabelMesh", typeof (TextMesh), typeof (MeshRenderer)).GetComponent<TextMesh> ();
		sas.text = "Collect all the stars before the timer runs out to win";
		Add<fpsCheck> ("Fps");
		CheckGameState state = Add<CheckGameState> ("State");
		state.Canvass = Make ("Canvas");
		GameObject odometer = Add<distanceMeasure> ("Odometer").gameObject;
		GameObject parent = Make ("ParentCube", typeof (BoxCollider), typeof (CollisionTEst));
		parent.transform.position = new Vector3 (10, 100, 0);
		GameObject child = Make ("ChildCube", parent.transform, typeof (BoxCollider), typeof (CollisionTEst2));
		child.transform.localPosition = new Vector3 (0, 1.5f, 0);
		BoxCollider wall = Add<BoxCollider> ("Wall");
		wall.size = new Vector3 (1, 4, 1);
		wall.transform.position = new Vector3 (50, 100, 0);
		Transform path = Make ("Path").transform;
		// Three waypoints at z 0, 10 and 20, all at x 200.
		for (int i = 0; i < 3; i++) Make ("P" + i, path).transform.position = new Vector3 (200, 0, 10 * i);
		hoMove mover = Add<hoMove> ("Mover");
		mover.pathContainer = path;
		testing jump = Add<testing> ("Testing");
		jump.h = mover;
		jump.pos = 2;
		Frames (1);

		sas.setPos ();
		Assert.Equal ("Collect all the stars\nbefore the timer runs out\nto win", sas.textMesh.text);
		// testing sends the mover to waypoint pos = 2 in the first frame, so it sits at (200, 0,
		// 20) with currentPoint 2.
		Assert.Equal (new Vector3 (200, 0, 20), mover.transform.position);
		Assert.Equal (2, mover.currentPoint);

		Frames (100);
		// After 100 frames of 1/30 s the readout shows 1000 / 30 = 33.3 ms.
		Assert.Equal ("33.3 ms (30 fps)", GUI.LastLabel);
		Engine.ApplicationPause (true);
		Frames (1);
		Assert.True (state.paused);
		Assert.Equal ("Game paused", GUI.LastLabel);
		Assert.False (state.Canvass.activeSelf);
		Engine.ApplicationPause (false);
		Frames (1);
		Assert.Equal ("33.3 ms (30 fps)", GUI.LastLabel);

		Seen ();
		// From the origin to (3, 4, 0) is 5, then on to (3, 4, 2) is 2 more, 7 in all.
		odometer.transform.position = new Vector3 (3, 4, 0);
		Frames (1);
		odometer.transform.position = new Vector3 (3, 4, 2);
		// Wall, 1 by 4 by 1, now spans y 98.75 to 102.75 at x 10. It overlaps Parent (y 99.5 to
		// 100.5) and Child (y 101 to 102), while the two cubes are 1.5 apart and do not touch each
		// other.
		wall.transform.position = new Vector3 (10, 100.75f, 0);
		Frames (1);
		string s = Seen ();
		Assert.Contains ("Total Distance... 7", s);
		Assert.Contains ("ParentCube Collided With : Wall", s);
		Assert.Contains ("ChildCube Collided With : Wall", s);

		waypointDetails turns = Add<waypointDetails> ("Turns");
		turns.turnPointsStart = new[] { 10, 40 };
		turns.turnPointsEnd = new[] { 15, 45 };
		// Both ends count: 10 and 15 are inside and 9 and 16 outside. 42 falls in the second span,
		// 40 to 45, while 46 does not.
		Assert.True (turns.isInTurningPoint (10) && turns.isInTurningPoint (15) && turns.isInTurningPoint (42));
		Assert.False (turns.isInTurningPoint (9) || turns.isInTurningPoint (16) || turns.isInTurningPoint (46));
	}
}
