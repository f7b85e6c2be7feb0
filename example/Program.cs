/*
 * The host's part: builds one race level ("level1") in code, wired as its scene would be, then runs
 * it at 30 frames a second of game time, taking the player's input as lines on standard input:
 *   play      the help panel's button (GM.ShowPlayScreenObjects)
 *   left      a left swipe;  right  a right swipe
 *   esc       the Escape key
 *   wait N    play N seconds
 * At the end of its input it plays on until the level-complete or level-failed screen shows.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Game time per step: Step advances the engine by this much, so 30 steps make one second, and
	/// both the wait loop and the once-a-second report rely on that 30.
	/// </summary>
	const float Frame = 1 / 30f;
	/// <summary>
	/// Track length in waypoints. BuildLevel sizes the circle from it, and the lap line and
	/// speed-manager references are placed a few waypoints back from its end.
	/// </summary>
	const int Waypoints = 300;
	/// <summary>
	/// The fields from gm to speedText are filled by BuildLevel and read by Step and Report, so
	/// both of those need the level built first.
	/// </summary>
	public static GM gm;
	public static LapCountManager lapCounter;
	public static hoMove follower;
	public static PlayerCarAI car;
	public static Text speedText;
	/// <summary>
	/// The last screen name printed. It starts null, so the first Step always prints the screen.
	/// </summary>
	static string screen;

	static void Main ()
	{
		// The builder is registered under the same name that LoadScene is given next.
		Engine.Scenes["level1"] = BuildLevel;
		Engine.LoadScene ("level1");
		// Step reads gm's screens, which only BuildLevel sets, so the level must already exist
		// here. This step prints the opening screen before any input is read.
		Step ();
		string line;
		while ((line = Console.ReadLine ()) != null)
		{
			// Empty entries are dropped, so extra spaces are harmless and a blank line gives no
			// words and is skipped.
			string[] word = line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0) continue;
			switch (word[0])
			{
			case "play": gm.ShowPlayScreenObjects (); Step (); break;
			case "esc": Engine.Press (KeyCode.Escape); Step (); break;
			case "left": Swipe (-200); break;
			case "right": Swipe (200); break;
			// The bound is N × 30 steps. For example, "wait 1.5" runs 45 steps and "wait 2" runs
			// 60.
			case "wait": for (int i = 0; i < float.Parse (word[1]) * 30; i++) Step (); break;
			default: Console.WriteLine ("commands: play, left, right, esc, wait N"); break;
			}
		}
		// Plays on for at most 180 seconds (5400 steps) and stops early as soon as the complete or
		// failed screen is current.
		for (int i = 0; i < 30 * 180 && screen != "complete" && screen != "failed"; i++) Step ();
		// Then always plays one more second, whichever way the loop ended.
		for (int i = 0; i < 30; i++) Step ();
		Report ();
	}

	static void Swipe (float dx)
	{
		// Each touch phase gets its own step: Swipe keeps the start point on the Began frame and
		// judges the drag on the Moved frame. A ±200 pixel horizontal drag is past the 50-pixel
		// SwipeDistance, so it counts as a swipe.
		Engine.Touch (TouchPhase.Began, new Vector2 (640, 360));
		Step ();
		Engine.Touch (TouchPhase.Moved, new Vector2 (640 + dx, 360));
		Step ();
	}

	static void Step ()
	{
		Engine.Step (Frame);
		// Screens are checked in order: the first active one among play, pause, complete, failed
		// and in-app wins. If none is active, only the Help panel is showing.
		string now = gm.PlayScreenObjects.activeSelf ? "play" : gm.PauseScreenObjects.activeSelf ? "pause"
			: gm.LevelCompleteObjects.activeSelf ? "complete" : gm.LevelFailedObjects.activeSelf ? "failed"
			: gm.InAppObjects.activeSelf ? "in-app" : "help";
		if (now != screen) { screen = now; Console.WriteLine ("screen: " + screen); }
		// Prints a report every 30th frame, which is once per second of game time.
		if (Time.frameCount % 30 == 0) Report ();
	}

	static void Report ()
	{
		// Integer division floors the seconds, so frame 45 prints t=1s.
		Console.WriteLine ("t=" + Time.frameCount / 30 + "s lap " + lapCounter.CurrentLap + (lapCounter.LevelCompleted ? " (done)" : "")
			+ ", waypoint " + follower.currentPoint + ", " + speedText.text + ", lane " + car.CarLane + ", screen " + screen);
	}

	static GameObject Make (string name, Transform parent, params Type[] components)
	{
		var go = new GameObject (name, components);
		if (parent != null) go.transform.SetParent (parent);
		// Position and rotation are reset after parenting, so a child sits at its parent's origin.
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.identity;
		return go;
	}

	static GameObject Hidden (string name, Transform parent)
	{
		GameObject go = Make (name, parent);
		go.SetActive (false);
		return go;
	}

	static void Clips (GameObject go, params string[] names)
	{
		// Reuses an Animation already on the object. Every clip added is one second long.
		Animation a = go.GetComponent<Animation> () ?? go.AddComponent<Animation> ();
		foreach (string n in names) a.AddClip (new AnimationClip (n, 1), n);
	}

	static GameObject Pickup (string name, string tag)
	{
		// Pickups are made unparented as 3×3×3 triggers carrying the tag given.
		GameObject go = Make (name, null, typeof (BoxCollider));
		go.tag = tag;
		go.GetComponent<BoxCollider> ().isTrigger = true;
		go.GetComponent<BoxCollider> ().size = new Vector3 (3, 3, 3);
		return Engine.Prefab (go);
	}

	// A round track of 300 waypoints, 10 units apart; the finish line lies before waypoint 0.
	public static void BuildLevel ()
	{
		// Only a missing or zero OPPONENT_CAR is set to 1; any other stored value is kept.
		if (PlayerPrefs.GetInt ("OPPONENT_CAR", 0) == 0)
			PlayerPrefs.SetInt ("OPPONENT_CAR", 1);
		GameObject manager = Make ("Waypoint Manager", null);
		GameObject path = Make ("Player", manager.transform);
		// Sets the circumference to Waypoints × 10. For 300 waypoints this gives 3000 / 2π ≈
		// 477.5, so neighbouring waypoints are about 10 units apart.
		float radius = Waypoints * 10 / (2 * Mathf.PI);
		for (int i = 0; i < Waypoints; i++)
		{
			float a = 2 * Mathf.PI * i / Waypoints;
			// The circle is centred at (radius, 0, 0), so waypoint 0 is at the origin and waypoint
			// 75 (a = π/2) is at (radius, 0, radius).
			Make ("Waypoint " + i, path.transform).transform.position = new Vector3 (radius - radius * Mathf.Cos (a), 0, radius * Mathf.Sin (a));
		}

		GameObject lapLine = Make ("Lap Counter", null, typeof (BoxCollider), typeof (LapCountManager));
		// The trigger sits at waypoint 295, and its box is 60 units across.
		lapLine.transform.position = path.transform.GetChild (Waypoints - 5).position;
		lapLine.GetComponent<BoxCollider> ().isTrigger = true;
		lapLine.GetComponent<BoxCollider> ().size = new Vector3 (60, 20, 60);
		lapCounter = lapLine.GetComponent<LapCountManager> ();
		// CurrentLap starts at 1, so the first entry into the trigger raises it to 2 and the
		// second entry completes the level.
		lapCounter.FinalLap = 2;

		GameObject canvas = Make ("Canvas", null);
		GameObject speed = Make ("Speed Text", canvas.transform, typeof (Text));
		speedText = speed.GetComponent<Text> ();

		GameObject parent = Make ("ParentFollower", null, typeof (hoMove));
		follower = parent.GetComponent<hoMove> ();
		follower.pathContainer = path.transform;
		// All these components share one object, because PlayerCarAI and CubeRotationManager's
		// peers are found with GetComponent on it.
		GameObject player = Make ("PlayerCar", parent.transform, typeof (BoxCollider), typeof (Rigidbody), typeof (Swipe), typeof (LaneChanger),
			typeof (PlayerCarAI), typeof (LaneChangeAnimSpeedManager), typeof (CrashCar), typeof (CubeRotationManager), typeof (PlayerCarSpeedManager));
		player.tag = "PlayerCar";
		player.GetComponent<BoxCollider> ().size = new Vector3 (6, 4, 6);
		// These are the clip names LaneChanger plays. Without them the Animation indexer returns
		// null, and setting the clip's speed would throw.
		Clips (player, "PlayerCarMovingRightFromMiddle", "PlayerCarMovingLeftFromMiddle", "PlayerCarMovingMiddleFromRight", "PlayerCarMovingMiddleFromLeft");
		Make ("CarLane", player.transform);
		car = player.GetComponent<PlayerCarAI> ();
		player.GetComponent<LaneChangeAnimSpeedManager> ().LCM = lapCounter;
		CubeRotationManager turn = player.GetComponent<CubeRotationManager> ();
		turn.ParentHomove = follower;
		turn.PCAI = car;
		GameObject mainCam = Make ("Main Camera", parent.transform, typeof (AudioListener), typeof (SwipeTheLine));
		mainCam.GetComponent<SwipeTheLine> ().Parent = follower;
		mainCam.GetComponent<SwipeTheLine> ().PlayerCar = car;
		GameObject finalCam = Make ("Final Camera", null);
		// The final camera starts hidden.
		finalCam.SetActive (false);
		PlayerCarSpeedManager speedManager = player.GetComponent<PlayerCarSpeedManager> ();
		speedManager.CarScript = follower;
		speedManager.LCM = lapCounter;
		speedManager.CarSpeedText = speedText;
		speedManager.SpeedIncrementThreshold = 0.5f;
		speedManager.FinalCam = finalCam;
		speedManager.MainCam = mainCam;
		// All three references point at waypoint 290, ten before the end of the track.
		speedManager.ref1 = speedManager.ref2 = speedManager.ref3 = path.transform.GetChild (Waypoints - 10);

		GameObject record = Make ("AI Record", null, typeof (AIRecord));
		record.GetComponent<AIRecord> ().waypointLength = Waypoints;
		// Builds two opponents, each on its own follower of the same path.
		for (int n = 1; n <= 2; n++)
		{
			GameObject route = Make ("Opponent Follower " + n, null, typeof (hoMove));
			route.GetComponent<hoMove> ().pathContainer = path.transform;
			GameObject opponent = Make ("Opponent " + n, route.transform, typeof (BoxCollider), typeof (Rigidbody), typeof (OpponentCrashManager),
				typeof (Opponent_AI), typeof (OpponentLaneChageController), typeof (OpponentSpeedChanger));
			opponent.tag = "Opponent";
			opponent.GetComponent<BoxCollider> ().size = new Vector3 (6, 4, 6);
			Clips (opponent, "PlayerCarMovingRightFromMiddle", "PlayerCarMovingLeftFromMiddle", "PlayerCarMovingMiddleFromRight", "PlayerCarMovingMiddleFromLeft");
			GameObject body = Make ("Body", opponent.transform);
			Make ("Shadow", body.transform);
			GameObject mesh = Make ("Mesh", body.transform, typeof (OppCarHitAnim));
			Clips (mesh, "OppCarHit");
			Opponent_AI ai = opponent.GetComponent<Opponent_AI> ();
			ai.CarNumber = n;
			// Gives starting points 120 for car 1 and 200 for car 2.
			ai.StartingPoint = 40 + 80 * n;
			ai.NormalSpeed = 120;
			// Car 1 takes the right lane and car 2 the left, leaving the middle lane, where the
			// player starts, free.
			ai.MyLane = n == 1 ? 1 : -1;
			ai.MYHoMove = route.GetComponent<hoMove> ();
			ai.MyCarMesh = mesh;
			ai.OCM = opponent.GetComponent<OpponentCrashManager> ();
			ai.Player_Car = player.transform;
			ai.OLCC = opponent.GetComponent<OpponentLaneChageController> ();
			ai.playerHoMove = follower;
			ai.AI = record.GetComponent<AIRecord> ();
			ai.LCM = lapCounter;
			ai.turningDisapperDistance = ai.normalDisapperDistance = 60;
			opponent.GetComponent<OpponentLaneChageController> ().Player_Car = player.transform;
			OpponentSpeedChanger burst = opponent.GetComponent<OpponentSpeedChanger> ();
			burst.Player_Car = player.transform;
			burst.CanChangeSpeed = true;
		}

		CashPickUpManager pickups = Make ("PickUps", null, typeof (CashPickUpManager)).GetComponent<CashPickUpManager> ();
		pickups.CashPack = Pickup ("Cash", "CashPickUp");
		pickups.BoostPack = Pickup ("Boost", "BoostPickUp");
		pickups.SlowMotionPack = Pickup ("Slow Motion", "SlowPickUp");
		pickups.RevivePack = Pickup ("Revive", "RevivePickUp");
		pickups.PathParent = path;
		pickups.LCM = lapCounter;

		// Built last, after the canvas, player and camera it is given. The speed text is set on it
		// afterwards.
		gm = GameManager (canvas.transform, player.transform, mainCam.GetComponent<AudioListener> ());
		gm.SpeedText = speed;
	}

	// "GameManager": GM with the cars its Awake chooses from, its screens on the canvas (with the
	// "Canvas/Help" panel its Start opens), its listeners and skid sounds; the speed text is the
	// caller's.
	public static GM GameManager (Transform canvas, Transform cars, AudioListener mainCamera)
	{
		// Help is made active, so until a screen is shown Step finds no active screen and reports
		// "help".
		Make ("Help", canvas);
		GM manager = Make ("GameManager", null, typeof (GM)).GetComponent<GM> ();
		manager.currentLevel = 1;
		// Only Car 1 starts active. All four cars are children of the player car.
		manager.Car1 = Make ("Car 1", cars);
		manager.Car2 = Hidden ("Car 2", cars);
		manager.Car3 = Hidden ("Car 3", cars);
		manager.Car4 = Hidden ("Car 4", cars);
		manager.PlayScreenObjects = Hidden ("Play Screen", canvas);
		manager.PauseScreenObjects = Hidden ("Pause Screen", canvas);
		manager.LevelCompleteObjects = Hidden ("Level Complete Screen", canvas);
		manager.LevelFailedObjects = Hidden ("Level Failed Screen", canvas);
		manager.InAppObjects = Hidden ("In App Screen", canvas);
		manager.LoadingObjects = Hidden ("Loading", canvas);
		// The loading text lives under the hidden Loading object, so it is hidden along with it.
		manager.LoadingText = Make ("Loading Text", manager.LoadingObjects.transform, typeof (Text)).GetComponent<Text> ();
		manager.MainCameraaListner = mainCamera;
		// The crash listener is made on its own unparented object, apart from the main camera's
		// listener.
		manager.CrashCameraaListner = Make ("Crash Camera", null, typeof (AudioListener)).GetComponent<AudioListener> ();
		manager.AllSkidSounds = Make ("Skid Sounds", null);
		manager.TutorialUI = Hidden ("Tutorial", canvas);
		return manager;
	}
}
