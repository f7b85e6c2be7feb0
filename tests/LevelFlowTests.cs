using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelFlowTests : GameTest
{
	/// <summary>
	/// The intro clips the camera may start with; RaceStartAndCamera only asks that the first one
	/// played is among them.
	/// </summary>
	static readonly string[] Intros = { "StartCamAnim3", "StartCamAnim9", "StartCamAnim10", "StartCamAnim11", "StartCamAnim12", "StartCamAnim13" };

	// The GM with the objects its Awake, Start and screens reach, and the "Canvas/Help" panel.
	static GM Gm ()
	{
		GM gm = Program.GameManager (Make ("Canvas").transform, null, Add<AudioListener> ("Main Camera"));
		gm.SpeedText = Make ("Speed Text");
		return gm;
	}

	// A path of waypoints 10 apart along z and its mover.
	static hoMove Mover (string name, int points, float speed)
	{
		hoMove m = Add<hoMove> (name);
		m.pathContainer = Make (name + " Path").transform;
		for (int i = 0; i < points; i++) Make ("Waypoint " + i, m.pathContainer).transform.position = new Vector3 (0, 0, 10 * i);
		m.speed = speed;
		return m;
	}

	// An objective finish line 100 ahead of the player car, which rides on "ParentFollower".
	static LapCounterObjectiveMode Line (int level, int needStars, int needChecks)
	{
		// This mover has no path, so the hoMove stub never moves it, and the car stays at the
		// origin with the follower.
		Add<hoMove> ("ParentFollower").speed = 100;
		GameObject car = Make ("PlayerCar", GameObject.Find ("ParentFollower").transform, typeof (BoxCollider), typeof (AudioSource), typeof (StarsChckPoint));
		car.tag = "PlayerCar";
		var line = Make ("Lap Counter", typeof (BoxCollider), typeof (LapCounterObjectiveMode)).GetComponent<LapCounterObjectiveMode> ();
		// A trigger line, so whatever touches it gets OnTriggerEnter and no exit message.
		line.GetComponent<BoxCollider> ().isTrigger = true;
		line.transform.position = new Vector3 (0, 0, 100);
		line.currentLevel = level;
		line.totalStars = 5;
		line.needStars = needStars;
		line.totalCheckPoints = 3;
		line.needCheckPoints = needChecks;
		line.ObjCmpleteScrn = Hidden ("Objective Complete");
		line.ObjFailScrn = Hidden ("Objective Failed");
		line.FinishLine = Hidden ("Finish Line");
		line.StarsText = Make ("Stars Count", typeof (Text));
		line.CheckPointsText = Make ("CheckPoints Count", typeof (Text));
		return line;
	}

	static void Cross (LapCounterObjectiveMode line)
	{
		// StopMe is read only after a first frame has run. Once it sits on the line, the next
		// frame's overlap test sees a new pair, and the 2.1 s after let the end screens settle
		// before the checks.
		Frames (1);
		line.StopMe.transform.position = line.transform.position;
		Frames (1);
		Seconds (2.1f);
	}

	static GameObject Pickup (string tag)
	{
		GameObject go = Make (tag, typeof (BoxCollider), typeof (Animator));
		go.tag = tag;
		// A trigger box at the origin, where the player car from Line also sits, so the two touch
		// on the first frame after it is made. The Animator is off so ObjectiveLevel can see the
		// star's switched on.
		go.GetComponent<BoxCollider> ().isTrigger = true;
		go.GetComponent<Animator> ().enabled = false;
		return go;
	}

	static StartUpAnimationPlayer Intro (hoMove parent)
	{
		GameObject cam = Make ("Main Camera", typeof (SmoothFollow), typeof (StartUpAnimationPlayer));
		Clips (cam, Intros);
		Clips (cam, "ZoomOut", "ZoomIn", "UnderPass", "UnderPass_Level_4");
		var s = cam.GetComponent<StartUpAnimationPlayer> ();
		s.Parent = parent;
		// Both voice objects start hidden so the tests can see when each comes on.
		s.GetReadyAudio = Hidden ("Get Ready");
		s.LetsStartAudio = Hidden ("Lets Start");
		return s;
	}

	static PlayerCarSoundManager EngineSound (hoMove car)
	{
		var s = car.gameObject.AddComponent<PlayerCarSoundManager> ();
		s.CarSound = car.gameObject.AddComponent<AudioSource> ();
		s.val = 1;
		return s;
	}

	static GameObject Sound (string name)
	{
		GameObject go = Make (name, typeof (AudioSource));
		go.SetActive (false);
		return go;
	}

	static StraightSkidManager Straight ()
	{
		// Built hidden: a test switches it on to start straight skids.
		var s = Hidden ("Straight Skids").AddComponent<StraightSkidManager> ();
		s.Sound1 = Sound ("Skid 1");
		s.Sound2 = Sound ("Skid 2");
		return s;
	}

	// Skid marks between waypoints 2 and 12.
	static SkidMarksTester Marks (hoMove car)
	{
		var m = Add<SkidMarksTester> ("Skid Marks");
		m.CarHoMove = car;
		m.TurningSkidMarks = Hidden ("Marks");
		m.TurningSkidMarksSound = Sound ("Turn Skid 1");
		m.TurningSkidMarksSound2 = Sound ("Turn Skid 2");
		m.Point1StartPos1 = 2;
		m.Point1StartPos2 = 12;
		return m;
	}

	// How far an object has turned from where it was built, in degrees.
	static float Deg (Component c) { return (float)(Math.Acos (Math.Min (1, Math.Abs (c.transform.localRotation.w))) * 360 / Math.PI); }

	static bool On (GameObject go) { return go.activeSelf; }

	[Fact]
	public void ObjectiveLevel ()
	{
		PlayerPrefs.SetFloat ("PlayerCarSpeed", 100);
		Gm ();
		Transform help = GameObject.Find ("Canvas/Help").transform;
		Text stars = Add<Text> ("Stars", help), checks = Add<Text> ("CheckPoints", help);
		var objHelp = help.gameObject.AddComponent<ObjectiveHelp> ();
		LapCounterObjectiveMode line = Line (1, 1, 1);
		Text starsHud = Make ("Stars HUD", typeof (Text), typeof (StarsCollectes)).GetComponent<Text> ();
		Text checksHud = Make ("Checks HUD", typeof (Text), typeof (CheckPoints)).GetComponent<Text> ();
		Frames (1);
		Assert.Equal (0, Time.timeScale);
		// Time stops while the help panel shows, and its texts give needed over total: 1 of 5
		// stars and 1 of 3 checkpoints.
		Assert.Equal ("1 / 5", stars.text);
		Assert.Equal ("1 / 3", checks.text);

		objHelp.DisableMe ();
		Assert.Equal (1, Time.timeScale);
		Assert.False (On (help.gameObject));
		// Both pickups are made at the origin, on the car, so the next frame counts one star and
		// one checkpoint. The star stays with its Animator on, and the checkpoint is destroyed.
		GameObject star = Pickup ("Star"), checkPoint = Pickup ("CheckPoint");
		Frames (1);
		Assert.Equal (1, PlayerPrefs.GetInt ("Stars"));
		Assert.Equal (1, PlayerPrefs.GetInt ("CheckPoints"));
		Assert.True (star && star.GetComponent<Animator> ().enabled && !checkPoint);
		Assert.Equal ("1 out of 5", starsHud.text);
		Assert.Equal ("1 out of 3", checksHud.text);
		Assert.Equal ("1/5", line.StarsText.GetComponent<Text> ().text);
		Assert.Equal ("1/3", line.CheckPointsText.GetComponent<Text> ().text);
		Assert.False (On (line.FinishLine));
		// Five seconds on, the finish line has come on and the star is gone.
		Seconds (5);
		Assert.True (On (line.FinishLine) && !star);

		Cross (line);
		Assert.True (On (line.ObjCmpleteScrn));
		Assert.False (On (line.ObjFailScrn));
		Assert.Equal (0, Time.timeScale);
		Assert.InRange (line.StopMe.speed, 90, 99.9f);
		Assert.Equal (1, PlayerPrefs.GetInt ("RACE_COMPLETED"));
		Assert.Equal (1, PlayerPrefs.GetInt ("IS_PAUSED"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Objective2_Lock"));
		Assert.Equal (1, PlayerPrefs.GetInt ("levelComAds"));
	}

	[Fact]
	public void ObjectiveLineCompletesOnlyWithAllNeeded ()
	{
		// All stars but one checkpoint short: the fail screen, nothing unlocked.
		LapCounterObjectiveMode line = Line (1, 3, 3);
		Frames (1);
		PlayerPrefs.SetInt ("Stars", 3);
		PlayerPrefs.SetInt ("CheckPoints", 2);
		Cross (line);
		Assert.True (On (line.ObjFailScrn));
		Assert.False (On (line.ObjCmpleteScrn));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (1, PlayerPrefs.GetInt ("IS_PAUSED"));
		Assert.Equal (1, PlayerPrefs.GetInt ("levelFailAds"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Objective2_Lock"));
		Assert.Equal (0, PlayerPrefs.GetInt ("RACE_COMPLETED"));

		// Exactly what is needed on objective 3 with ads off: complete, objective 4 unlocked, no ad flag.
		Engine.Reset ();
		PlayerPrefs.SetInt ("CAN_SHOW_ADS", 1);
		line = Line (3, 3, 3);
		Frames (1);
		PlayerPrefs.SetInt ("Stars", 3);
		PlayerPrefs.SetInt ("CheckPoints", 3);
		Cross (line);
		Assert.True (On (line.ObjCmpleteScrn));
		Assert.False (On (line.ObjFailScrn));
		Assert.Equal (1, PlayerPrefs.GetInt ("Objective4_Lock"));
		// Only the next objective is unlocked; the one just played is not.
		Assert.Equal (0, PlayerPrefs.GetInt ("Objective3_Lock"));
		Assert.Equal (0, PlayerPrefs.GetInt ("levelComAds"));
	}

	[Fact]
	public void RaceStartAndCamera ()
	{
		PlayerPrefs.SetInt ("SOUND", 1);
		// Forty waypoints 10 apart, at speed 0 until the race is under way.
		hoMove follower = Mover ("ParentFollower", 40, 0);
		GameObject car = Make ("PlayerCar", follower.transform);
		Make ("CarLane", car.transform);
		StartUpAnimationPlayer intro = Intro (follower);
		// The waypoint numbers at which the camera switches to ZoomOut and UnderPass, as checked
		// below.
		intro.RightTurnPoint1 = 3;
		intro.UnderPass = 6;
		Animation anim = intro.GetComponent<Animation> ();
		var shadow = Add<GetPlayerCarTransform> ("Shadow", follower.transform);
		shadow.CarLAnePlayer = car;
		// Half a unit above the follower. After the car moves, the shadow takes the car's x and
		// turn but keeps this height.
		shadow.transform.localPosition = new Vector3 (0, 0.5f, 0);
		GameObject tilted = Make ("Wheel");
		tilted.transform.eulerAngles = new Vector3 (0, 0, 30);
		var upright = Add<child_rotation> ("Label", tilted.transform);
		// child_rotation cancels the parent's 30 degree roll, so the label's world z angle reads
		// 0.
		upright.parnet = tilted;
		var sign = Add<DestroyOnPlayerPassBy> ("Sign");
		sign.transform.position = new Vector3 (0, 0, 150);
		sign.DestroyTime = 1;
		GameObject banner = Make ("Banner", typeof (DestryOnRaceComplete));

		Frames (1);
		Assert.Contains (anim.Current, Intros);
		Assert.Equal (1, PlayerPrefs.GetInt ("Playing_Start_Up_Animation"));
		// Counting from the first frame, Get Ready is on by 0.4 s and Lets Start joins by 2.4 s.
		// By 4.1 s Get Ready is off and the intro flag is cleared, and by 5.1 s Lets Start is off
		// too.
		Seconds (0.4f);
		Assert.True (On (intro.GetReadyAudio));
		Assert.False (On (intro.LetsStartAudio));
		Seconds (2);
		Assert.True (On (intro.GetReadyAudio) && On (intro.LetsStartAudio));
		Seconds (1.7f);
		Assert.False (On (intro.GetReadyAudio));
		Assert.True (On (intro.LetsStartAudio));
		Assert.Equal (0, PlayerPrefs.GetInt ("Playing_Start_Up_Animation"));
		Seconds (1);
		Assert.False (On (intro.LetsStartAudio));

		car.transform.localPosition = new Vector3 (3, 0, 0);
		car.transform.localEulerAngles = new Vector3 (0, 20, 0);
		// The loops below can wait for exact waypoint numbers because the hoMove stub reaches at
		// most one waypoint a frame, so currentPoint cannot skip past 3 or 6.
		follower.speed = 150;
		while (follower.currentPoint != 3) Frames (1);
		Assert.Equal ("ZoomOut", anim.Current);
		Assert.Equal (new Vector3 (3, 0.5f, 0), shadow.transform.localPosition);
		Assert.Equal (20, shadow.transform.localEulerAngles.y, 2);
		Assert.Equal (0, upright.transform.eulerAngles.z, 2);
		while (follower.currentPoint != 6) Frames (1);
		Assert.Equal ("UnderPass", anim.Current);
		Assert.True (sign);
		// From waypoint 6 at z 60 the follower covers 150 units a second and reaches the sign's z
		// 150 about 0.6 s on. The sign is still there at 1 s and gone by 2 s, with its DestroyTime
		// being 1.
		Seconds (1);
		Assert.True (sign);
		Seconds (1);
		Assert.True (!sign);
		Assert.Equal (10, intro.GetComponent<SmoothFollow> ().distance);

		// With time stopped the banner stays, and it goes once RACE_COMPLETED is set, still at
		// time scale 0.
		Time.timeScale = 0;
		Frames (1);
		Assert.True (banner);
		PlayerPrefs.SetInt ("RACE_COMPLETED", 1);
		Frames (1);
		Assert.True (!banner);
	}

	[Fact]
	public void StartUpWithoutSoundAndOnSurvivalLevels ()
	{
		StartUpAnimationPlayer intro = null;
		// Loading level6Survival runs this builder, so the intro plays in a scene of that name.
		Engine.Scenes["level6Survival"] = () => intro = Intro (Add<hoMove> ("ParentFollower"));
		Engine.LoadScene ("level6Survival");
		Frames (1);
		Assert.Equal (1, PlayerPrefs.GetInt ("Playing_Start_Up_Animation"));
		Seconds (0.5f);
		// SOUND is never set here, so neither voice object comes on.
		Assert.False (On (intro.GetReadyAudio));
		Seconds (2);
		Assert.False (On (intro.GetReadyAudio) || On (intro.LetsStartAudio));
		SmoothFollow follow = intro.GetComponent<SmoothFollow> ();
		Seconds (3);
		Assert.Equal (0, PlayerPrefs.GetInt ("Playing_Start_Up_Animation"));
		// By 5.5 s the intro flag is cleared and the camera is far out, 45 to 50 back and 9.5 to
		// 10 up.
		Assert.InRange (follow.distance, 45, 50);
		Assert.InRange (follow.height, 9.5f, 10);
	}

	[Fact]
	public void CarSoundAndSkids ()
	{
		PlayerPrefs.SetInt ("SOUND", 1);
		PlayerPrefs.SetFloat ("PlayerCarSpeed", 70);
		hoMove follower = Mover ("ParentFollower", 30, 150);
		AudioSource engine = EngineSound (follower).CarSound;
		SkidMarksTester marks = Marks (follower);
		StraightSkidManager straight = Straight ();
		var trails = Hidden ("Trails").AddComponent<SkidTimeManager> ();
		trails.Trail1 = Add<TrailRenderer> ("Trail 1");
		trails.Trail2 = Add<TrailRenderer> ("Trail 2");
		trails.MaxSkidTime = 2;
		AudioSource music = Make ("Music", typeof (AudioSource), typeof (soundController)).GetComponent<AudioSource> ();
		var shopCar = Add<ShopCarSoundManager> ("Shop Car");
		shopCar.gameObject.AddComponent<AudioSource> ();
		shopCar.ShopCarSound = new AudioClip ();
		var wheel = Add<WheelRotator> ("Wheel");
		var shopWheel = Add<WheelRotatorShop> ("Shop Wheel");
		shopWheel.TyreSpeed = 2;
		GameObject tyre = Make ("Menu Tyre", typeof (CarrtyreRot));
		Clips (tyre, "Drive In");
		tyre.GetComponent<CarrtyreRot> ().anim = tyre.GetComponent<Animation> ();
		tyre.GetComponent<CarrtyreRot> ().RotationSpeedX = 5;
		var dummy = Add<DummyCarTyreRotate> ("Dummy Tyre");
		dummy.RotationSpeedX = 3;
		dummy.TranslationSpeedZ = 1;

		Frames (1);
		Assert.Equal (1, engine.volume);
		Assert.Equal (1, engine.pitch, 3);
		Assert.True (music.isPlaying);
		// After one frame each turner has turned by its set speed (2, 5 and 3 degrees) and the
		// dummy tyre has moved its 1 unit; the plain wheel turns 10.
		Assert.Equal (10, Deg (wheel), 1);
		Assert.Equal (2, Deg (shopWheel), 3);
		Assert.Equal (5, Deg (tyre.transform), 3);
		Assert.Equal (3, Deg (dummy), 3);
		Assert.Equal (1, dummy.transform.position.magnitude, 3);
		Frames (5);
		// By the sixth frame the shop car has played its clip once.
		Assert.Equal (1, shopCar.GetComponent<AudioSource> ().OneShots);

		while (follower.currentPoint != 2) Frames (1);
		// At waypoint 2 the turn marks and the first skid sound come on. 0.6 s later the second
		// sound loops, and by waypoint 13, past 12, all three are off.
		Assert.True (On (marks.TurningSkidMarks) && On (marks.TurningSkidMarksSound));
		Assert.False (On (marks.TurningSkidMarksSound2));
		Seconds (0.6f);
		Assert.True (On (marks.TurningSkidMarksSound2) && marks.TurningSkidMarksSound2.GetComponent<AudioSource> ().loop);
		while (follower.currentPoint != 13) Frames (1);
		Assert.False (On (marks.TurningSkidMarks) || On (marks.TurningSkidMarksSound) || On (marks.TurningSkidMarksSound2));

		straight.gameObject.SetActive (true);
		Frames (1);
		Assert.True (On (straight.Sound1) && straight.Sound1.GetComponent<AudioSource> ().loop);
		Assert.False (On (straight.Sound2));
		// Straight skids start with Sound1 looping at volume 0.1. Sound2 joins within 0.2 s, and
		// 0.3 s after switching off both are off and Sound2 no longer loops.
		Assert.Equal (0.1f, straight.Sound1.GetComponent<AudioSource> ().volume);
		Seconds (0.2f);
		Assert.True (On (straight.Sound2));
		straight.gameObject.SetActive (false);
		Seconds (0.3f);
		Assert.False (On (straight.Sound1) || On (straight.Sound2) || straight.Sound2.GetComponent<AudioSource> ().loop);

		trails.gameObject.SetActive (true);
		// Switched on, the trails' time is 0.1 before any frame runs and 2.1 one second later.
		Assert.Equal (0.1f, trails.Trail1.time);
		Seconds (1);
		Assert.Equal (2.1f, trails.Trail1.time, 3);
		Assert.Equal (2.1f, trails.Trail2.time, 3);

		float turned = Deg (tyre.transform);
		// The menu tyre has stopped turning by now: three more frames leave its angle as it was.
		Frames (3);
		Assert.Equal (turned, Deg (tyre.transform));
	}

	[Fact]
	public void EngineSoundBySoundPauseSlowAndTutorial ()
	{
		hoMove car = Add<hoMove> ("ParentFollower");
		car.speed = 150;
		AudioSource engine = EngineSound (car).CarSound;
		Frames (1);
		// SOUND is unset, so GetInt gives 0 and the engine is silent.
		Assert.Equal (0, engine.volume);
		PlayerPrefs.SetInt ("SOUND", 1);
		PlayerPrefs.SetInt ("SLOW_EFFECT", 1);
		Frames (1);
		// The slow effect puts the volume at a third.
		Assert.Equal (1 / 3f, engine.volume, 4);
		PlayerPrefs.SetInt ("IS_PAUSED", 1);
		Frames (1);
		Assert.Equal (0, engine.volume);
		PlayerPrefs.SetInt ("IS_PAUSED", 0);
		PlayerPrefs.SetInt ("SLOW_EFFECT", 0);
		PlayerPrefs.SetInt ("Showing_TUTORAIL", 1);
		Time.timeScale = 0;
		Frames (1);
		Assert.Equal (0, engine.volume);
		Time.timeScale = 1;
		// Showing_TUTORAIL is still 1 here; the engine is silent only while time is also stopped.
		Frames (1);
		Assert.Equal (1, engine.volume);

		// Five seconds in, the engine note dips to pitch / 1.1 and climbs back.
		float low = 9;
		// 150 frames make five seconds at 30 frames a second. low starts at 9, above any pitch
		// read, and ends at the dip.
		for (int i = 0; i < 150; i++) { Frames (1); low = Math.Min (low, engine.pitch); }
		Assert.Equal (1 / 1.1f, low, 3);
		Assert.True (engine.pitch > low);
	}

	[Fact]
	public void SkidSoundsOnlyWithSoundOnAndNotPaused ()
	{
		hoMove car = Mover ("ParentFollower", 30, 150);
		SkidMarksTester marks = Marks (car);
		StraightSkidManager straight = Straight ();
		straight.gameObject.SetActive (true);
		while (car.currentPoint != 11) Frames (1);
		// Waypoint 11 is inside the 2 to 12 stretch, so the marks show, but with SOUND unset no
		// skid sound plays.
		Assert.True (On (marks.TurningSkidMarks));
		Assert.False (On (marks.TurningSkidMarksSound) || On (marks.TurningSkidMarksSound2) || On (straight.Sound1) || On (straight.Sound2));

		PlayerPrefs.SetInt ("SOUND", 1);
		PlayerPrefs.SetInt ("IS_PAUSED", 1);
		Frames (1);
		Assert.True (On (marks.TurningSkidMarks));
		Assert.False (On (marks.TurningSkidMarksSound));
		straight.gameObject.SetActive (false);
		Seconds (0.3f);
		straight.gameObject.SetActive (true);
		// Paused with SOUND on, turning the straight skids off and on again still brings no sound,
		// and Sound1's volume is 0.
		Seconds (0.3f);
		Assert.False (On (straight.Sound1) || On (straight.Sound2));
		Assert.Equal (0, straight.Sound1.GetComponent<AudioSource> ().volume);
	}

	[Fact]
	public void WheelStopsWhenPausedOrCrashed ()
	{
		GM gm = Gm ();
		GameObject car = Make ("PlayerCar", typeof (BoxCollider), typeof (CrashCar));
		var wheel = Add<PlayerCarWheelSpeedManager> ("Wheel", car.transform);
		wheel.CC = car.GetComponent<CrashCar> ();
		GameObject opponent = Make ("Opponent", typeof (BoxCollider));
		opponent.tag = "Opponent";
		opponent.transform.position = new Vector3 (0, 0, 50);
		Frames (1);
		Assert.Equal (50, Deg (wheel), 2);
		// At half time scale the wheel turns half its step: 50 + 25 = 75 degrees.
		Time.timeScale = 0.5f;
		Frames (1);
		Assert.Equal (75, Deg (wheel), 2);
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("IS_PAUSED", 1);
		Frames (1);
		Assert.Equal (75, Deg (wheel), 2);

		PlayerPrefs.SetInt ("IS_PAUSED", 0);
		// The opponent box now covers the car box, so both get OnCollisionEnter on the next frame;
		// the wheel then stays at 75.
		opponent.transform.position = car.transform.position;
		Frames (3);
		Assert.True (wheel.CC.once && On (gm.LevelFailedObjects));
		Assert.Equal (75, Deg (wheel), 2);
	}

	[Fact]
	public void Tutorials ()
	{
		TutorialManager tut = null;
		GameObject meter = null;
		Engine.Scenes["Scene1"] = () =>
		{
			tut = Gm ().TutorialUI.AddComponent<TutorialManager> ();
			tut.RightLeftHelpObjects = Hidden ("Left Right Help");
			tut.UpHelpObjects = Hidden ("Up Help");
			tut.DownHelpObjects = Hidden ("Down Help");
			tut.SS = Add<Swipe> ("PlayerCar");
			meter = Add<SpeedMeterAtTutorial> ("Speed Meter Check").SpeedMeter = Hidden ("Speed Meter");
		};
		var tm = Add<TutMang> ("Tutorial Images");
		GameObject[] img = { tm.Img2 = Make ("Image 2"), tm.Img3 = Make ("Image 3"), tm.Img4 = Make ("Image 4") };
		tm.LoadingObjects = Make ("Loading");
		tm.LoadingText = Add<Text> ("Loading Text", tm.LoadingObjects.transform);
		// One digit for each image, 1 where it is on: "100" means only Image 2 shows.
		Func<string> shown = () => string.Concat (Array.ConvertAll (img, i => On (i) ? "1" : "0"));
		Frames (1);
		Assert.Equal ("100", shown ());
		Assert.False (On (tm.LoadingObjects));
		// Images change every 4 s: Image 3 by 4.1 s and Image 4 by 8.1 s. At 11.9 s the loading
		// objects are still off.
		Seconds (4.1f);
		Assert.Equal ("010", shown ());
		Seconds (4);
		Assert.Equal ("001", shown ());
		Seconds (3.8f);
		Assert.False (On (tm.LoadingObjects));
		var seen = new List<string> ();
		// Runs up to 30 frames, recording the loading text each frame until Scene1 is loaded; one
		// of those texts must be 30%.
		for (int i = 0; i < 30 && Application.loadedLevelName != "Scene1"; i++) { Frames (1); seen.Add (tm.LoadingText.text); }
		Assert.Equal ("Scene1", Application.loadedLevelName);
		Assert.Contains ("30%", seen);
		// The TutMang object did not survive the load of Scene1.
		Assert.True (!tm);

		Frames (1);
		// Scene1's first run gives two boost and two slow pickups and opens help step 1.
		Assert.Equal (2, PlayerPrefs.GetInt ("BOOST_PICKUP_NUMBERS"));
		Assert.Equal (2, PlayerPrefs.GetInt ("SLOW_PICKUP_NUMBERS"));
		Assert.True (On (tut.gameObject) && On (tut.RightLeftHelpObjects) && On (meter));
		Assert.Equal (1, tut.CurrentHelp);
		TextWriter console = Console.Out;
		var log = new StringWriter ();
		// This class does not capture the console itself, so the swipe's log is caught here and
		// the console restored.
		Console.SetOut (log);
		// A drag of 200 to the right, from (640, 360) to (840, 360).
		SwipeBy (200);
		Frames (1);
		Console.SetOut (console);
		Assert.Contains ("RightSwipe", log.ToString ());
		// Help moves on every 4 s: step 2 by 4.1 s, step 3 by 8.1 s, and the tutorial is off by
		// 12.1 s.
		Seconds (4.1f);
		Assert.Equal (2, tut.CurrentHelp);
		Assert.True (On (tut.UpHelpObjects) && !On (tut.RightLeftHelpObjects));
		Seconds (4);
		Assert.Equal (3, tut.CurrentHelp);
		Assert.True (On (tut.DownHelpObjects) && !On (tut.UpHelpObjects));
		Seconds (4);
		Assert.False (On (tut.gameObject));
		PlayerPrefs.SetInt ("Showing_TUTORAIL", 1);
		Frames (1);
		// With Showing_TUTORAIL set, the speed meter is hidden.
		Assert.False (On (meter));

		Text done = Add<Text> ("Complete Text");
		done.gameObject.AddComponent<TutorialCompleteTextAnim> ().MyText = done;
		Seconds (1.1f);
		Assert.Equal ("ENJOY THE RACE!", done.text);
	}

	[Fact]
	public void FirstRunGiftOnlyOnceAndOnlyInScene1 ()
	{
		GM gm = null;
		// Both scene names run the same builder, so only the scene name differs between the runs.
		Engine.Scenes["level1"] = Engine.Scenes["Scene1"] = () => gm = Gm ();
		Engine.LoadScene ("level1");
		Frames (1);
		// Outside Scene1 there is no tutorial and no gift.
		Assert.False (On (gm.TutorialUI));
		Assert.Equal (0, PlayerPrefs.GetInt ("BOOST_PICKUP_NUMBERS"));
		Assert.Equal (0, PlayerPrefs.GetInt ("SHOW_TUTORAIL"));

		Engine.LoadScene ("Scene1");
		Frames (1);
		Assert.True (On (gm.TutorialUI));
		Assert.Equal (2, PlayerPrefs.GetInt ("BOOST_PICKUP_NUMBERS"));
		Assert.Equal (2, PlayerPrefs.GetInt ("SLOW_PICKUP_NUMBERS"));
		Assert.Equal (1, PlayerPrefs.GetInt ("SHOW_TUTORAIL"));

		PlayerPrefs.SetInt ("Showing_TUTORAIL", 1);
		Engine.LoadScene ("Scene1");
		Frames (1);
		// With Showing_TUTORAIL set, a second Scene1 load shows no tutorial, gives no second gift
		// and clears the flag.
		Assert.False (On (gm.TutorialUI));
		Assert.Equal (2, PlayerPrefs.GetInt ("BOOST_PICKUP_NUMBERS"));
		Assert.Equal (2, PlayerPrefs.GetInt ("SLOW_PICKUP_NUMBERS"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Showing_TUTORAIL"));
	}
}
