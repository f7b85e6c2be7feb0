/*
 * Drives the race scene's control scripts through the test engine's simulated frames, seconds,
 * swipes, touches and key presses, then checks their state. The scripts covered are the player
 * car's lane changes and turns, crashing, opponent behaviour, the player's top speed per lap, the
 * game manager's screens and scene loads, and the truck power-up. Each test builds its own
 * objects, either by hand through the helpers below or by loading the whole level through
 * Program.BuildLevel. The scripts share state mostly through PlayerPrefs keys such as IS_PAUSED,
 * CAR_CRASHED, SLOW_EFFECT and MOTION_BLUR, and through Time.timeScale. Tests therefore set those
 * keys before the frames that read them.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceControlTests : GameTest
{
	/// <summary>
	/// Clip names for moving out from the middle to either side and back to the middle from either
	/// side. A swipe of +200 plays Right and ends near local x 14 to 15, so Right means +X.
	/// </summary>
	const string Right = "PlayerCarMovingRightFromMiddle", Left = "PlayerCarMovingLeftFromMiddle";
	const string FromRight = "PlayerCarMovingMiddleFromRight", FromLeft = "PlayerCarMovingMiddleFromLeft";

	/// <summary>
	/// Registers the level builder under "level1" and loads it, after which Program.car,
	/// Program.follower and Program.gm point at that level's objects.
	/// </summary>
	static void Level ()
	{
		Engine.Scenes["level1"] = Program.BuildLevel;
		Engine.LoadScene ("level1");
	}

	/// <summary>
	/// Opponents built by the level are named "Opponent 1" and "Opponent 2".
	/// </summary>
	static Opponent_AI Rival (int n) { return GameObject.Find ("Opponent " + n).GetComponent<Opponent_AI> (); }

	// Puts the player car on the waypoint an opponent last reached.
	static void PlayerTo (Opponent_AI ai) { Program.follower.moveTo (ai.MYHoMove.currentPoint); }

	/// <summary>
	/// The frame after the press lets the game manager read the key before the test checks screens
	/// or time scale.
	/// </summary>
	static void Escape () { Engine.Press (KeyCode.Escape); Frames (1); }

	// A lap counter for the per-lap scripts; inactive, so its lap is set by hand.
	static LapCountManager Laps () { return Hidden ("Laps").AddComponent<LapCountManager> (); }

	// The player car on its path follower with the lane scripts, and the follow camera.
	static PlayerCarAI Car (LapCountManager laps)
	{
		hoMove follower = Add<hoMove> ("ParentFollower");
		// The car is a child of the path follower, so its local X is its lane offset while the
		// follower carries it along the path.
		GameObject player = Make ("PlayerCar", follower.transform, typeof (Swipe), typeof (LaneChanger), typeof (PlayerCarAI),
			typeof (LaneChangeAnimSpeedManager), typeof (CubeRotationManager));
		Clips (player, Right, Left, FromRight, FromLeft);
		// The lane-change speed script reads this counter, which lets LaneChangeSpeedRisesPerLap
		// raise the speed by setting CurrentLap by hand.
		player.GetComponent<LaneChangeAnimSpeedManager> ().LCM = laps;
		CubeRotationManager turn = player.GetComponent<CubeRotationManager> ();
		turn.ParentHomove = follower;
		turn.PCAI = player.GetComponent<PlayerCarAI> ();
		// The camera also hangs under the follower; LaneChange expects its local position to stay
		// at (0, 0, -20) after a lane change.
		SwipeTheLine cam = Add<SwipeTheLine> ("Main Camera", follower.transform);
		cam.Parent = follower;
		cam.PlayerCar = turn.PCAI;
		Frames (1);
		return turn.PCAI;
	}

	static PlayerCarSpeedManager Speed (LapCountManager laps)
	{
		Make ("Lap Counter");
		hoMove follower = Add<hoMove> ("ParentFollower");
		PlayerCarSpeedManager speed = Add<PlayerCarSpeedManager> ("PlayerCar", follower.transform);
		speed.CarScript = follower;
		speed.LCM = laps;
		speed.CarSpeedText = Add<Text> ("Speed Text");
		// The final camera starts hidden and the main one visible.
		speed.FinalCam = Hidden ("Final Camera");
		speed.MainCam = Make ("Main Camera");
		Frames (1);
		return speed;
	}

	static GM Gm ()
	{
		GM gm = Program.GameManager (Make ("Canvas").transform, null, Add<AudioListener> ("Main Camera"));
		// The speed text is given an active object here, yet PlayScreens finds it hidden after the
		// next frame, so the manager hides it on its first frame.
		gm.SpeedText = Make ("Speed Text");
		Frames (1);
		return gm;
	}

	[Fact]
	public void LaneChange ()
	{
		PlayerCarAI car = Car (Laps ());
		Animation anim = car.GetComponent<Animation> ();
		// One swipe moves one lane, to lane 1, with the Right clip at the lap-1 speed of 2.3.
		SwipeBy (200);
		Assert.Equal (1, car.CarLane);
		Assert.Equal (Right, anim.Current);
		Assert.Equal (2.3f, anim[Right].speed);
		Seconds (2);
		Assert.InRange (car.transform.localPosition.x, 14f, 15f);
		Assert.Equal (new Vector3 (0, 0, -20), GameObject.Find ("Main Camera").transform.localPosition);
		SwipeBy (-200);
		Assert.Equal (0, car.CarLane);
		Assert.Equal (FromRight, anim.Current);
		SwipeBy (-200);
		Assert.Equal (-1, car.CarLane);
		Assert.Equal (Left, anim.Current);
		Seconds (3);
		Assert.InRange (car.transform.localPosition.x, -15f, -14f);

		// Turn windows by waypoint: right 10 to 20, left 15 to 30. At 20 both apply and the yaw is
		// +20, so the right turn wins. At 21 the left turn gives 340 (that is, -20). Outside both
		// windows the yaw is 0 and isTurning is false.
		CubeRotationManager turn = car.GetComponent<CubeRotationManager> ();
		turn.RotationValue = 20;
		turn.RightTurnPoint15 = 10;
		turn.RightTurnPoint16 = 20;
		turn.LeftTurnPoint1 = 15;
		turn.LeftTurnPoint2 = 30;
		int[] points = { 9, 10, 20, 21, 30, 31 };
		float[] yaw = { 0, 20, 20, 340, 340, 0 };
		for (int i = 0; i < points.Length; i++)
		{
			turn.ParentHomove.currentPoint = points[i];
			Frames (1);
			Assert.Equal (yaw[i], turn.transform.localEulerAngles.y, 3);
			Assert.Equal (yaw[i] != 0, CubeRotationManager.isTurning);
		}
	}

	[Fact]
	public void SwipesMoveOneLaneWithinBoundsUnlessLocked ()
	{
		PlayerCarAI car = Car (Laps ());
		Animation anim = car.GetComponent<Animation> ();
		// A 30-pixel swipe and the two-argument swipe below both leave the car in lane 0.
		SwipeBy (30);
		SwipeBy (100, 150);
		Assert.Equal (0, car.CarLane);
		SwipeBy (200);
		// More touch movement in the same gesture still moves only one lane.
		Engine.Touch (TouchPhase.Moved, new Vector2 (1000, 360));
		Frames (1);
		Assert.Equal (1, car.CarLane);
		Seconds (1);
		// Lane 1 is the last lane on +X: a further right swipe neither moves the car nor starts a
		// clip.
		SwipeBy (200);
		Assert.Equal (1, car.CarLane);
		Assert.Null (anim.Current);
		car.lockTheLine = true;
		SwipeBy (-200);
		Assert.Equal (1, car.CarLane);
		car.lockTheLine = false;
		// Three left swipes from lane 1 stop at -1.
		for (int i = 0; i < 3; i++) SwipeBy (-200);
		Assert.Equal (-1, car.CarLane);
	}

	[Fact]
	public void LaneChangeSpeedRisesPerLap ()
	{
		LapCountManager laps = Laps ();
		PlayerCarAI car = Car (laps);
		LaneChanger changer = car.GetComponent<LaneChanger> ();
		Assert.Equal (2.3f, changer.LaneChangingSpeed);
		for (int lap = 2; lap <= 8; lap++)
		{
			laps.CurrentLap = lap;
			Frames (1);
			// The speed rises 0.1 per lap from 2.3, so lap 8 gives 3.0.
			Assert.Equal (2.3 + 0.1 * (lap - 1), changer.LaneChangingSpeed, 3);
		}
		// By that formula lap 9 would give 3.1, but the clip still plays at 3.
		laps.CurrentLap = 9;
		SwipeBy (-200);
		Assert.Equal (3f, car.GetComponent<Animation> ()[Left].speed);
	}

	[Fact]
	public void Crash ()
	{
		Level ();
		GameObject player = Program.car.gameObject;
		PlayerCarWheelSpeedManager wheel = Add<PlayerCarWheelSpeedManager> ("Wheel", player.transform);
		wheel.PlayerHomove = Program.follower;
		wheel.CC = player.GetComponent<CrashCar> ();
		GameObject mesh = Make ("Mesh", player.transform, typeof (MeshRenderer), typeof (FreezeMyPositionPlayer));
		mesh.GetComponent<FreezeMyPositionPlayer> ().CC = wheel.CC;
		Frames (1);
		// The wheel is checked for turning only after the play screen is shown.
		Program.gm.ShowPlayScreenObjects ();
		Seconds (0.5f);
		Quaternion turned = wheel.transform.localRotation;
		Frames (1);
		Assert.NotEqual (turned, wheel.transform.localRotation);

		// An "Opponent"-tagged collider placed on the player counts as a crash within one frame.
		GameObject rival = Make ("Rival", typeof (BoxCollider));
		rival.tag = "Opponent";
		rival.transform.position = player.transform.position;
		Frames (1);
		Assert.True (wheel.CC.once);
		// The crash writes CAR_CRASHED and levelFailAds, opens the level-failed screen and hides
		// the mesh watched by FreezeMyPositionPlayer.
		Assert.Equal (1, PlayerPrefs.GetInt ("CAR_CRASHED"));
		Assert.True (Program.gm.LevelFailedObjects.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("levelFailAds"));
		Assert.False (mesh.GetComponent<MeshRenderer> ().enabled);
		float speed = Program.follower.speed;
		turned = wheel.transform.localRotation;
		Frames (1);
		// After the crash the follower loses 0.5 of speed per frame. Four seconds later it is at
		// or near zero, time is stopped, and the wheel no longer turns.
		Assert.Equal (speed - 0.5f, Program.follower.speed, 3);
		Seconds (4);
		Assert.InRange (Program.follower.speed, 0, 0.5f);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (turned, wheel.transform.localRotation);
	}

	[Fact]
	public void Opponents ()
	{
		Level ();
		Opponent_AI ai = Rival (1);
		hoMove route = ai.MYHoMove;
		FreezeMyPosition shadow = Add<FreezeMyPosition> ("Shadow", route.transform);
		MeshRenderer shade = shadow.gameObject.AddComponent<MeshRenderer> ();
		shadow.OAI = ai;
		shadow.CarRend1 = ai.MyCarMesh;
		shadow.Car1 = ai.gameObject;
		// A second route on the same path, used by the respawning opponent.
		iMove respawnRoute = Add<iMove> ("New Route");
		respawnRoute.pathContainer = route.pathContainer;
		NewOpponentAi fresh = Add<NewOpponentAi> ("New Opponent", respawnRoute.transform);
		fresh.CarMeshGameObject = Make ("New Mesh", fresh.transform);
		fresh.PlayerCubehm = Program.follower;
		fresh.OpponentCubehm = respawnRoute;
		fresh.lane = -1;
		Frames (1);
		// With lane -1 the respawned car starts hidden, 14 to the -X side, somewhere between
		// waypoints 10 and 21 of the route.
		Assert.False (fresh.CarMeshGameObject.activeSelf);
		Assert.InRange (respawnRoute.currentPoint, 10, 21);
		Assert.Equal (-14, fresh.transform.localPosition.x);

		// On its way to its starting point it is a hidden, fast trigger.
		Assert.False (ai.MyCarMesh.activeSelf);
		Assert.True (ai.GetComponent<BoxCollider> ().isTrigger);
		Assert.Equal (10500, route.speed);
		Assert.False (shade.enabled);
		Seconds (4.5f);
		Assert.True (ai.MyCarMesh.activeSelf);
		Assert.False (ai.GetComponent<BoxCollider> ().isTrigger);
		Assert.Equal (120, route.speed);
		Assert.True (shade.enabled);
		// Once the car is visible, its shadow mesh is enabled and sits at (14, -3.85, 0) under the
		// route.
		Assert.Equal (new Vector3 (14, -3.85f, 0), shadow.transform.localPosition);

		// Far behind the player, it boosts past, unseen and untouchable, then drives on.
		Program.follower.moveTo (route.currentPoint + 70);
		// With the player 70 points ahead, the opponent's speed becomes 1050 and its child and
		// collider are off. The loop below gives it at most 45 frames to show them again at speed
		// 120.
		Frames (1);
		Assert.Equal (1050, route.speed);
		Assert.False (ai.child.activeSelf);
		Assert.False (ai.GetComponent<BoxCollider> ().enabled);
		for (int i = 0; i < 45 && !ai.child.activeSelf; i++) Frames (1);
		Assert.True (ai.child.activeSelf);
		Assert.True (ai.GetComponent<BoxCollider> ().enabled);
		Assert.Equal (120, route.speed);

		// Hit by the player: the hit clip plays on its mesh.
		ai.SetCarLane (0);
		// Re-placing the route on its own point applies lane 0, the player's lane. Putting the
		// player on that waypoint then makes the two touch.
		route.moveTo (route.currentPoint);
		PlayerTo (ai);
		Frames (1);
		Assert.True (ai.OCM.once);
		Assert.Equal ("OppCarHit", ai.MyCarMesh.GetComponent<Animation> ().Current);
	}

	[Fact]
	public void OpponentLaneChangesOnTimerOrNearThePlayer ()
	{
		Level ();
		Opponent_AI timed = Rival (1), near = Rival (2);
		OpponentLaneChageController lanes = timed.OLCC;
		// The timed opponent may change lanes every second and move to the center or to -X. The
		// near one may only react to the player, toward the center or +X.
		lanes.RandomlyChangeLane = lanes.CanChangeLane = lanes.CanMoveCenter = lanes.CanMoveLeft = true;
		lanes.RandomLaneChangingTimeInterval = 1;
		near.OLCC.CanChangeLane = near.OLCC.CanMoveCenter = near.OLCC.CanMoveRight = true;
		Frames (1);
		Animation anim = timed.GetComponent<Animation> ();
		// On the first frame the timed opponent moves from lane 1 to lane 0 with FromRight at
		// speed 1.25. The near one sits in lane -1.
		Assert.Equal (0, timed.MyLane);
		Assert.Equal (FromRight, anim.Current);
		Assert.Equal (1.25f, anim[FromRight].speed);
		Assert.Equal (-1, near.MyLane);
		Seconds (1.1f);
		Assert.Equal (-1, timed.MyLane);
		Assert.Equal (Left, anim.Current);
		// With the center barred, the opponent at -1 stays there through the next interval.
		// Allowing the center again brings it back with FromLeft.
		lanes.CanMoveCenter = false;
		Seconds (1.1f);
		Assert.Equal (-1, timed.MyLane);
		lanes.CanMoveCenter = true;
		Seconds (1.1f);
		Assert.Equal (0, timed.MyLane);
		Assert.Equal (FromLeft, anim.Current);

		// When the player reaches the near opponent's waypoint, it moves from -1 to 0. A second
		// meeting a second later leaves it at 0.
		PlayerTo (near);
		Frames (1);
		Assert.Equal (0, near.MyLane);
		Assert.Equal (FromLeft, near.GetComponent<Animation> ().Current);
		Seconds (1);
		PlayerTo (near);
		Frames (1);
		Assert.Equal (0, near.MyLane);
	}

	[Fact]
	public void OpponentSpeedBurstNearThePlayer ()
	{
		Level ();
		Frames (1);
		Opponent_AI ai = Rival (1);
		Assert.Equal (120, ai.NormalSpeed);
		Seconds (4.5f);
		Assert.Equal (120, ai.NormalSpeed);
		// A meeting raises NormalSpeed to 130 for 2 s, then drops it to 110 for 2 s, then restores
		// 120. Another meeting right away changes nothing. One 6.5 s later raises it to 130 again.
		PlayerTo (ai);
		Frames (2);
		Assert.Equal (130, ai.NormalSpeed);
		Assert.Equal (130, ai.MYHoMove.speed);
		Seconds (2);
		Assert.Equal (110, ai.NormalSpeed);
		Assert.Equal (110, ai.MYHoMove.speed);
		Seconds (2);
		Assert.Equal (120, ai.NormalSpeed);
		PlayerTo (ai);
		Frames (1);
		Assert.Equal (120, ai.NormalSpeed);
		Seconds (6.5f);
		PlayerTo (ai);
		Frames (1);
		Assert.Equal (130, ai.NormalSpeed);
	}

	[Fact]
	public void OpponentTouchingAnotherBoostsAway ()
	{
		Level ();
		Opponent_AI ai = Rival (1), other = Rival (2);
		// The sensor with checkCollision is parked 50 above the opponent and moved onto the other
		// car only for the frames being tested.
		GameObject sensor = Make ("Sensor", ai.transform, typeof (BoxCollider), typeof (checkCollision));
		sensor.GetComponent<BoxCollider> ().isTrigger = true;
		Vector3 aside = new Vector3 (0, 50, 0);
		sensor.transform.localPosition = aside;
		Seconds (4.5f);
		// The first touch, 4.5 s in, leaves the speed at 120. A touch 3 s later, with the other
		// car visible, sends this one off at 1050 with its child and collider off.
		sensor.transform.position = other.transform.position;
		Frames (1);
		Assert.Equal (120, ai.MYHoMove.speed);
		sensor.transform.localPosition = aside;
		Seconds (3);
		Assert.True (other.child.activeSelf);
		sensor.transform.position = other.transform.position;
		Frames (1);
		Assert.Equal (1050, ai.MYHoMove.speed);
		Assert.False (ai.child.activeSelf);
		Assert.False (ai.GetComponent<BoxCollider> ().enabled);
	}

	[Fact]
	public void PlaceIsTakenWithinFourPointsOfAnotherCar ()
	{
		Level ();
		Frames (1);
		AIRecord record = UnityEngine.Object.FindObjectOfType<AIRecord> ();
		// placeIsAvailable(point, car) refuses points fewer than 4 from another car. With rival 2
		// at 100, points 97 and 103 are taken and 96 and 104 are free. Asking as car 2 ignores car
		// 2's own spot but not rival 1 at 250.
		Rival (1).MYHoMove.currentPoint = 250;
		Rival (2).MYHoMove.currentPoint = 100;
		Assert.False (record.placeIsAvailable (97, 1));
		Assert.False (record.placeIsAvailable (103, 1));
		Assert.True (record.placeIsAvailable (96, 1));
		Assert.True (record.placeIsAvailable (104, 1));
		Assert.True (record.placeIsAvailable (100, 2));
		Assert.False (record.placeIsAvailable (250, 2));
	}

	[Fact]
	public void TopSpeedPerLapAndSlowStretches ()
	{
		PlayerPrefs.SetFloat ("PlayerCarSpeed", 100);
		LapCountManager laps = Laps ();
		PlayerCarSpeedManager speed = Speed (laps);
		Frames (1);
		// Top speed is 180 + 10 per lap with a cap of 240: 190 on lap 1, 240 from lap 6. Going
		// back to lap 3 keeps 240.
		Assert.Equal (190, speed.MaxSpeed);
		for (int lap = 2; lap <= 7; lap++)
		{
			laps.CurrentLap = lap;
			Frames (2);
			Assert.Equal (Math.Min (180 + 10 * lap, 240), speed.MaxSpeed);
		}
		laps.CurrentLap = 3;
		Frames (1);
		Assert.Equal (240, speed.MaxSpeed);

		// Slow stretches ease the speed down to the starting speed, elsewhere up; a pause holds it.
		hoMove car = speed.CarScript;
		// Thresholds of 1 make the speed change quickly enough to see in a few seconds.
		speed.SpeedIncrementThreshold = speed.SpeedDeccrementThreshold = 1;
		Seconds (3);
		float fast = car.speed;
		Assert.InRange (fast, 200, 240);
		Frames (1);
		// The speed label shows the follower speed truncated to an int, followed by " Mph".
		Assert.Equal ((int)fast + " Mph", speed.CarSpeedText.text);
		// Waypoint 20 lies in the slow stretch 10 to 20, so the speed eases down to the saved
		// starting speed of 100. Waypoint 21 lies past it, so the speed climbs again unless
		// IS_PAUSED is 1.
		speed.DecreasingSpeedPoint9 = 10;
		speed.DecreasingSpeedPoint10 = 20;
		car.currentPoint = 20;
		Seconds (2);
		Assert.InRange (car.speed, 100, fast - 50);
		Seconds (20);
		Assert.InRange (car.speed, 100, 101);
		car.currentPoint = 21;
		PlayerPrefs.SetInt ("IS_PAUSED", 1);
		float held = car.speed;
		Seconds (1);
		Assert.Equal (held, car.speed);
		PlayerPrefs.SetInt ("IS_PAUSED", 0);
		Seconds (1);
		Assert.True (car.speed > held + 10);
	}

	[Fact]
	public void PlayScreens ()
	{
		GM gm = Gm ();
		Assert.True (gm.ObjHelp.activeSelf);
		Assert.False (gm.SpeedText.activeSelf);
		// Showing the play screen hides the help, shows the speed text and enables the listener.
		// Escape then pauses: time stops, the listener is muted, IS_PAUSED becomes 1 and
		// SHOW_BOTH_ADS becomes 1.
		gm.ShowPlayScreenObjects ();
		Assert.False (gm.ObjHelp.activeSelf);
		Assert.True (gm.SpeedText.activeSelf);
		Assert.True (gm.PlayScreenObjects.activeSelf);
		Assert.True (gm.MainCameraaListner.enabled);
		Escape ();
		Assert.True (gm.PauseScreenObjects.activeSelf);
		Assert.False (gm.MainCameraaListner.enabled);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (1, PlayerPrefs.GetInt ("IS_PAUSED"));
		Assert.Equal (1, PlayerPrefs.GetInt ("SHOW_BOTH_ADS"));
		Escape ();
		Assert.True (gm.PlayScreenObjects.activeSelf);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (0, PlayerPrefs.GetInt ("IS_PAUSED"));
		gm.ShowPauseScreenObjects ();
		Assert.True (gm.PauseScreenObjects.activeSelf);
		// The in-app screen stops time but leaves IS_PAUSED at 0.
		gm.ShowInAppObjects ();
		Assert.True (gm.InAppObjects.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, PlayerPrefs.GetInt ("IS_PAUSED"));
		// Loading level 2 shows the loading screen at "30%" after two frames; the scene has
		// changed by the next frame.
		gm.LoadScene2 ();
		Frames (2);
		Assert.True (gm.LoadingObjects.activeSelf);
		Assert.Equal ("30%", gm.LoadingText.text);
		Frames (1);
		Assert.Equal ("level2", Application.loadedLevelName);

		// Each button and the scene name it should load. Every press goes to a fresh manager and
		// gets four frames.
		var exits = new (Action<GM> press, string scene)[] {
			(g => g.LoadScene1 (), "level1"), (g => g.LoadScene3 (), "level3"), (g => g.LoadScene4 (), "level4"),
			(g => g.LoadScene5 (), "level5"), (g => g.Objective1 (), "Objective Mode 1"), (g => g.Objective2 (), "Objective Mode 2"),
			(g => g.Objective3 (), "Objective Mode 3"), (g => g.Objective4 (), "Objective Mode 4"), (g => g.Objective5 (), "Objective Mode 5"),
			(g => g.LoadMenu (), "DummyMenu"), (g => g.LoadShopScene (), "Shop"), (g => g.LoadLevelSelectionScene (), "LevelSelectionScene") };
		foreach (var exit in exits)
		{
			exit.press (Gm ());
			Frames (4);
			Assert.Equal (exit.scene, Application.loadedLevelName);
		}
	}

	[Fact]
	public void EscapeAndPauseRules ()
	{
		GM gm = Gm ();
		// Escape from the in-app screen, and also while the tutorial or revive-screen flag is set,
		// leaves the play screen up.
		gm.ShowInAppObjects ();
		Escape ();
		Assert.True (gm.PlayScreenObjects.activeSelf);
		Assert.Equal (1, Time.timeScale);
		PlayerPrefs.SetInt ("Showing_TUTORAIL", 1);
		Escape ();
		Assert.True (gm.PlayScreenObjects.activeSelf);
		PlayerPrefs.SetInt ("Showing_TUTORAIL", 0);
		PlayerPrefs.SetInt ("ShowingReviveScreen", 1);
		Escape ();
		Assert.True (gm.PlayScreenObjects.activeSelf);
		PlayerPrefs.SetInt ("ShowingReviveScreen", 0);

		PlayerPrefs.SetInt ("CAN_SHOW_ADS", 1);
		gm.ShowPauseScreenObjects ();
		Assert.True (gm.PauseScreenObjects.activeSelf);
		// With CAN_SHOW_ADS at 1, pausing writes SHOW_BOTH_ADS as 0.
		Assert.Equal (0, PlayerPrefs.GetInt ("SHOW_BOTH_ADS"));
		PlayerPrefs.SetInt ("SLOW_EFFECT", 1);
		Escape ();
		// Resuming sets the time scale to 0.5 with SLOW_EFFECT and to 2 when MOTION_BLUR is also
		// set, so blur wins.
		Assert.Equal (0.5f, Time.timeScale);
		PlayerPrefs.SetInt ("MOTION_BLUR", 1);
		gm.ShowPlayScreenObjects ();
		Assert.Equal (2f, Time.timeScale);

		// cannotPause blocks both Escape and ShowPauseScreenObjects. On the level-failed screen
		// Escape is ignored.
		PlayerPrefs.SetInt ("cannotPause", 1);
		Escape ();
		gm.ShowPauseScreenObjects ();
		Assert.True (gm.PlayScreenObjects.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("IS_PAUSED"));
		gm.ShowLevelFailedObjects ();
		Escape ();
		Assert.True (gm.LevelFailedObjects.activeSelf);
	}

	[Fact]
	public void ChosenCarShowsAtLevelStart ()
	{
		for (int chosen = 0; chosen <= 4; chosen++)
		{
			PlayerPrefs.SetInt ("OPPONENT_CAR", chosen);
			PlayerPrefs.SetInt ("CAR_CRASHED", 1);
			GM gm = Gm ();
			GameObject[] cars = { gm.Car1, gm.Car2, gm.Car3, gm.Car4 };
			// OPPONENT_CAR n shows car n, and 0 shows car 1. Each start also clears CAR_CRASHED
			// and picks CARS_PATTERN from 1 to 10.
			for (int i = 0; i < 4; i++) Assert.Equal (chosen == 0 ? i == 0 : chosen == i + 1, cars[i].activeSelf);
			Assert.Equal (0, PlayerPrefs.GetInt ("CAR_CRASHED"));
			Assert.InRange (PlayerPrefs.GetInt ("CARS_PATTERN"), 1, 10);
		}
	}

	[Fact]
	public void Truck ()
	{
		PlayerPrefs.SetInt ("OPPONENT_CAR", 2);
		GameObject player = Make ("PlayerCar", typeof (BoxCollider), typeof (Swipe), typeof (LaneChanger), typeof (PlayerCarAI),
			typeof (AudioSource), typeof (Transporter));
		Clips (player, "Transformer_Mid", "Transformer_Right", "Transformer_Left");
		Transporter truck = player.GetComponent<Transporter> ();
		// OPPONENT_CAR is 2, so Car 2 is the only car shown and the one the truck replaces.
		truck.Car1 = Hidden ("Car 1", player.transform);
		truck.Car2 = Make ("Car 2", player.transform);
		truck.Car3 = Hidden ("Car 3", player.transform);
		truck.Car4 = Hidden ("Car 4", player.transform);
		truck.TranformerVeh = Hidden ("Truck", player.transform);
		truck.FillBar = Make ("Truck Bar", typeof (Image));
		truck.Button = Hidden ("Truck Button");
		truck.help = Hidden ("Truck Help");
		truck.AI = Add<AIRecord> ("AI Record");
		truck.CarSound = player.GetComponent<AudioSource> ();
		truck.carsoundClip = new AudioClip ();
		truck.trucksoundClip = new AudioClip ();
		Image bar = truck.FillBar.GetComponent<Image> ();
		Frames (1);
		// Each cash collider made at the player's position counts in the next frame. The truck
		// button and its help appear on the fifth.
		for (int i = 0; i < 5; i++)
		{
			Assert.False (truck.Button.activeSelf);
			Make ("Cash", typeof (BoxCollider)).tag = "CashPickUp";
			Frames (1);
		}
		Assert.True (truck.Button.activeSelf);
		Assert.True (truck.help.activeSelf);

		truck.Transformer ();
		Assert.False (truck.help.activeSelf);
		Assert.Equal ("Transformer_Mid", player.GetComponent<Animation> ().Current);
		// About 2 s into the truck, time runs at 1.5, the truck replaces car 2, the collider grows
		// to 40 by 40 and zapTime becomes 0.85.
		Seconds (2.1f);
		Assert.Equal (1.5f, Time.timeScale);
		Assert.True (truck.TranformerVeh.activeSelf);
		Assert.False (truck.Car2.activeSelf);
		Assert.Equal (new Vector3 (40, 1, 40), truck.Collid.size);
		Assert.Equal (5, truck.Collid.center.z);
		Assert.Equal (0.85f, truck.AI.zapTime, 3);
		truck.Line.lockTheLine = true;
		Make ("Cash", typeof (BoxCollider)).tag = "CashPickUp";
		Seconds (1);
		Assert.Equal (1, PlayerPrefs.GetInt ("MOTION_BLUR"));
		// The truck is still up 9.1 s after it starts and gone by 10.3 s. Time scale, the car, the
		// collider, zapTime and MOTION_BLUR are back to normal, the lane lock is cleared and the
		// bar is empty.
		Seconds (6);
		Assert.True (truck.TranformerVeh.activeSelf);
		Assert.Equal ("Transformer_Mid", player.GetComponent<Animation> ().Current);
		Seconds (1.2f);
		Assert.Equal (1, Time.timeScale);
		Assert.False (truck.TranformerVeh.activeSelf);
		Assert.True (truck.Car2.activeSelf);
		Assert.Equal (new Vector3 (7.5f, 1, 19), truck.Collid.size);
		Assert.Equal (-2.5f, truck.Collid.center.z);
		Assert.Equal (0.55f, truck.AI.zapTime, 3);
		Assert.Equal (0, PlayerPrefs.GetInt ("MOTION_BLUR"));
		Assert.False (truck.Line.lockTheLine);
		Assert.Equal (0f, bar.fillAmount);
	}
}
